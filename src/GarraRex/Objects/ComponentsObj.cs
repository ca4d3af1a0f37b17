 /*
  * Holds a component's type, IP, server id and port, and converts them to and from named CMS
  * parameters. Empty strings and a port of -1 mean "unset": those fields are left out when writing
  * and keep their values when the message lacks them.
  */
 using System;
using System.Collections;

namespace GarraRex.Objects
{
    public class ComponentsObj
    {
        public String         type;
        public String         ip;
        public String         server_id;
        public Int32          port;
        
        //Initial Object
        public ComponentsObj()
        {
            type        = string.Empty;
            ip          = string.Empty;
            server_id   = string.Empty;
            // -1 is the unset marker, so a port of -1 is never sent.
            port        = -1;



        }
        //This method supports the ability to convert object to CMS message
        public ArrayList convertToCmsMsgParameters()
        {

            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter paramter;

            // Each field is emitted only when set, in a fixed order; for example, with only ip and
            // port 80 set the result is IP then Port.
            if (!type.Equals(string.Empty))
            {
                paramter = new CmsMsg.Parameter("Type", type);
                parameters.Add(paramter);
            }
            if (!ip.Equals(string.Empty))
            {
                paramter = new CmsMsg.Parameter("IP", ip);
                parameters.Add(paramter);
            }
            if (!server_id.Equals(string.Empty))
            {
                paramter = new CmsMsg.Parameter("ServerID", server_id);
                parameters.Add(paramter);
            }
            if (port != -1)
            {
                paramter = new CmsMsg.Parameter("Port", port.ToString());
                parameters.Add(paramter);
            }
            return parameters;
        
        }

        //This method supports the ability to read information from the given CMS object and put into this object
        public void readParameters(ArrayList parameters)
        {
            // Unknown names are ignored, and a repeated name overwrites the earlier value.
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter p = (CmsMsg.Parameter)parameters[i];


                if (p.name.Equals("Type"))
                {
                    type = p.value;
                }
                else if (p.name.Equals("IP"))
                {
                    ip = p.value;
                }
                else if (p.name.Equals("ServerID"))
                {
                    server_id = p.value;
                }
                else if (p.name.Equals("Port"))
                {
                    // Convert.ToInt32 throws FormatException on non-numeric text, and nothing here
                    // catches it.
                    port = Convert.ToInt32(p.value);
                    
                }
            }
        }
    }

}
