/*
 * Holds one setting as category, type and value strings, and converts it to and from CMS
 * parameters. Empty fields are omitted when writing. When reading, a field keeps its current value
 * unless its name appears in the message.
 */
using System;
using System.Collections;
using static GarraRex.CmsMsg;

namespace GarraRex.Objects
{
    public class SystemSettings
    {
        public string    category;
        public string    type;
        public string    value;
        
        //Initial Object
        public SystemSettings()
        {
            category = string.Empty;
            type = string.Empty;
            value = string.Empty;
        }
        //This method supports the ability to convert object to CMS message
        public ArrayList convertToCmsMsgParameters()
        {

            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter paramter;
            // For example, category "X", empty type and value "1" give Category then Value.
            if (!category.Equals(string.Empty))
            {
                paramter = new CmsMsg.Parameter("Category", category);
                parameters.Add(paramter);
            }
            if (!type.Equals(string.Empty))
            {
                paramter = new CmsMsg.Parameter("Type", type);
                parameters.Add(paramter);
            }
            if (!value.Equals(string.Empty) )
            {
                paramter = new CmsMsg.Parameter("Value", value);
                parameters.Add(paramter);
            }
           
            
            return parameters;
        
        }
        
        //This method supports the ability to read information from the given CMS object and put into this object
        public void readParameters(ArrayList parameters)
        {
            // Unknown names are ignored; a repeated name overwrites its earlier value.
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter p = (CmsMsg.Parameter)parameters[i];


                if (p.name.Equals("Type"))
                {
                    type = p.value;
                }
                else if (p.name.Equals("Category"))
                {
                    category = p.value;
                }
                else if (p.name.Equals("Value"))
                {
                    value = p.value;
                }
            }
        }
    }
}
