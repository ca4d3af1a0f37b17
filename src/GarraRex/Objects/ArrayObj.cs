 /*
  * Holds a list of objects of one kind and converts it to and from a flat list of CMS parameters,
  * with the type string naming that kind. convertToCmsMsgParameters turns each element into a
  * "Parameter" entry through its own convertToString, then appends one "Type" entry last.
  * readParameters works the other way: it finds the "Type" entry first, then rebuilds one element
  * per "Parameter" entry with that class's readFromString. Only three type names are recognized,
  * and the type string selects both the cast and the class that is rebuilt, so every element must
  * be of the class it names.
  */
 using System;
using System.Collections;
using static GarraRex.CmsMsg;

namespace GarraRex.Objects
{
    public class ArrayObj
    {
        /// <summary>
        /// Elements in insertion order; conversion emits them in this order and reading appends
        /// them in message order.
        /// </summary>
        public ArrayList array;
        /// <summary>
        /// Defaults to "object", which matches none of the three recognized names, so conversion
        /// then emits only the Type entry and reading adds no elements.
        /// </summary>
        public string    type;
        
        //Initial Object
        public ArrayObj()
        {
            array = new ArrayList();
            type  = "object";
        }
        //add object to array
        public void Add(Object obj)
        {
            array.Add(obj);
        }
        //This method supports the ability to convert object to CMS message
        public ArrayList convertToCmsMsgParameters()
        {

            string s;
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter parameter;
            // With an unrecognized type no branch runs, so the result holds only the trailing Type
            // entry.
            for (short i = 0; i < array.Count; i++)
            {   
                if (type.Equals("TxerConnectionObj"))
                {
                    TxerConnectionObj obj = (TxerConnectionObj)array[i];
                    s = obj.convertToString(); //always put parameters at the end of the package
                    parameter = new CmsMsg.Parameter("Parameter", s);
                    parameters.Add(parameter);
                    
                }
                if (type.Equals("UserConnectionObj"))
                {
                    UserConnectionObj obj = (UserConnectionObj)array[i];
                    s = obj.convertToString(); //always put parameters at the end of the package
                    parameter = new CmsMsg.Parameter("Parameter", s);
                    parameters.Add(parameter);

                }
                if (type.Equals("EventObj"))
                {
                    EventObj obj = (EventObj)array[i];
                    s = obj.convertToString(); //always put parameters at the end of the package
                    parameter = new CmsMsg.Parameter("Parameter", s);
                    parameters.Add(parameter);
                }

            }
            // Type goes after all elements, but the reader does not depend on its position because
            // it scans for Type in a separate pass.
            parameter = new CmsMsg.Parameter("Type", type);
            parameters.Add(parameter);
            
            
            
            return parameters;
        
        }

        //This method supports the ability to read information from the given CMS object and put into this object
        public void readParameters(ArrayList parameters)
        {
            // First pass fixes the type before any entry is decoded; with several Type entries the
            // last wins, and with none the current type is kept.
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter p = (CmsMsg.Parameter)parameters[i];


                if (p.name.Equals("Type"))
                {
                    type = p.value;
                }



            }

            // Second pass appends to the existing list without clearing it, so two "Parameter"
            // entries with Type "EventObj" add two EventObj instances after whatever was already
            // there.
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter p = (CmsMsg.Parameter)parameters[i];

                if (p.name.Equals("Parameter"))
                {
                    if (type.Equals("TxerConnectionObj"))
                    {
                        TxerConnectionObj txerObj=new TxerConnectionObj();
                        txerObj.readFromString(p.value);
                        
                        array.Add(txerObj);
                    }
                    else if (type.Equals("UserConnectionObj"))
                    {
                        UserConnectionObj userObj = new UserConnectionObj();
                        userObj.readFromString(p.value);
                       
                        array.Add(userObj);
                    }
                    else if (type.Equals("EventObj"))
                    {
                        EventObj obj = new EventObj();
                        obj.readFromString(p.value);
 
                        array.Add(obj);
                    }
                }
            }
        }
    }
}
