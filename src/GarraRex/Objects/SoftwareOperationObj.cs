/*
 * Records one software operation event: the writer client id, its name and client type, the
 * operation, a center time and remarks. It converts the event to CMS parameters and fills this
 * object from a message body's parameters. Empty strings, NotDefined and the default time mark
 * unset fields, which are omitted when writing. The operation travels as an integer and is mapped
 * back by number.
 */
using System;
using System.Collections;
using static GarraRex.CmsMsg;
using System.Globalization;

namespace GarraRex.Objects
{
    public class SoftwareOperationObj
    {
		public string         clientID;
		public string         name;
        public string         clientType;
        public SoftwareOperation operation;
        public DateTime       centerDateTime;
        public string         remarks;

		CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
		/// <summary>
		/// Invariant culture keeps the written time text the same on every machine.
		/// </summary>
		private string format = "yyyyMMdd HH:mm:ss"; // 作为format string 

		//Initial object
        public SoftwareOperationObj()
        {
			clientID        = string.Empty;
			name            = string.Empty;
            clientType      = string.Empty;
            // NotDefined is the unset marker, so it is never sent as an Operation entry.
            operation       = SoftwareOperation.NotDefined;
            centerDateTime  = new DateTime();
            remarks         = string.Empty;
        }

		//This method supports the ability to convert object to CMS message
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter paramter;

			if (!clientID.Equals(string.Empty))
			{
				paramter = new CmsMsg.Parameter("WriterClientID", clientID);
				parameters.Add(paramter);
			}
            if (!name.Equals(string.Empty))
            {
                paramter = new CmsMsg.Parameter("Name", name);
                parameters.Add(paramter);
            }
            // ClientType is written here and read back by readCmsMsg.
            if (!clientType.Equals(string.Empty))
            {
                paramter = new CmsMsg.Parameter("ClientType", clientType);
                parameters.Add(paramter);
            }
           

            if (!operation.Equals(SoftwareOperation.NotDefined))
            {
                // Sent as the enum's underlying integer.
                paramter = new CmsMsg.Parameter("Operation", ((int)operation).ToString());
                parameters.Add(paramter);
            }

            
            // Compared through current-culture text, so a time whose text matches the default
            // DateTime's is treated as unset.
            if (!centerDateTime.ToString().Equals(new DateTime().ToString()))
            {
                paramter = new CmsMsg.Parameter("CenterDateTime", 
                    centerDateTime.ToString(format, m_cultureInfo));
                parameters.Add(paramter);
            }

            if (!remarks.Equals(string.Empty))
            {
                paramter = new CmsMsg.Parameter("Remarks", remarks.ToString());
                parameters.Add(paramter);
            }
            
           

            return parameters;
        
		}

		//Used to parse CMS parameters to this object
        public void readCmsMsg(CmsMsg msg)
        {
			// The checks are separate ifs rather than else-ifs, but each name matches at most one;
			// a repeated name overwrites its earlier value.
			for (short i = 0; i < msg.body.parameters.Count; i++)
			{
				Parameter p = (Parameter)msg.body.parameters[i];
				if (p.name.Equals("WriterClientID"))
				{
					clientID = p.value;
				}
                if (p.name.Equals("Name") )
                {
                    name = p.value; 
                }
                if (p.name.Equals("ClientType"))
                {
                    clientType = p.value;
                }

				if (p.name.Equals("Operation"))
				{
					// Convert.ToInt16 throws on non-numeric or out-of-range text, and nothing here
					// catches it.
					Int16 o = Convert.ToInt16(p.value);
                    // Only 1 to 4 are mapped; any other number leaves operation as it was, and the
                    // write side's (int)operation round-trips only where these numbers match the
                    // enum values.
                    if (o==2)
                    {
                        operation = SoftwareOperation.Shutdown;
                    }
                    if (o == 1)
                    {
                        operation = SoftwareOperation.StartUp;
                    }
                    if (o == 4)
                    {
                        operation = SoftwareOperation.VSChangedIP;
                    }
                    if (o == 3)
                    {
                        operation = SoftwareOperation.ImproperRestart;
                    }
				}
                if (p.name.Equals("Remarks") )
                {
                    remarks = p.value; 
                }

                if (p.name.Equals("CenterDateTime"))
                {
                    // Absent CenterDateTime keeps the current value.
                    centerDateTime = Helper.ParseDateTime(p.value);
                }
             
			}
        }

    }

}
