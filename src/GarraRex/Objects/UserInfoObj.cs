/*
 * Holds the user identity carried in CMS messages. It converts that identity to a CmsMsg.Parameter
 * list and fills it back from a received CmsMsg. String fields use string.Empty as unset, while
 * the int fields use sentinels: 0 for isSpecialUser and randomNum, and -1 for autoLoginUserId. Any
 * field at its sentinel is left out of the output. readCmsMsg reads from msg.body.parameters and
 * parses the numeric entries with Convert.ToInt32.
 */
using System;

namespace GarraRex.Objects
{
    /// <summary>
    /// User info object, for all CMS messages
    /// </summary>
    public class UserInfoObj
    {
        public string user_id;
        public string user_name;
        public string password;
        public string group_id;
        /// <summary>
        /// Sent as SpecialUser only when non-zero.
        /// </summary>
        public int isSpecialUser;
        public string clientID;
        /// <summary>
        /// Sent under the name ServerID when non-zero. readCmsMsg has no branch for ServerID, so
        /// this value is only ever set by callers.
        /// </summary>
        public int randomNum;
        /// <summary>
        /// -1 means no auto-login user and suppresses the AutoLoginUserId entry; 0 is treated as a
        /// real value and is sent.
        /// </summary>
        public int autoLoginUserId;

        /// <summary>
        /// constructor
        /// </summary>
        public UserInfoObj()
        {
            this.user_id = string.Empty;
            this.user_name = string.Empty;
            this.password = string.Empty;
            this.group_id = string.Empty;
            this.isSpecialUser = 0;
            this.clientID = "";
            this.randomNum = 0;
            this.autoLoginUserId = -1;
        }

        /// <summary>
        /// convert UserInfoObj to CmsMsg.Parameter list
        /// </summary>
        public System.Collections.ArrayList convertToCmsMsgParameters()
        {
            // Output order is User_ID, User_Name, User_Password, Group_ID, SpecialUser, CID,
            // ServerID, AutoLoginUserId. For example, a fresh object with only autoLoginUserId = 7
            // yields the single entry AutoLoginUserId="7".
            System.Collections.ArrayList parameters = new System.Collections.ArrayList();
            CmsMsg.Parameter parameter;

            if (!this.user_id.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("User_ID", this.user_id);
                parameters.Add(parameter);
            }

            if (!this.user_name.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("User_Name", this.user_name);
                parameters.Add(parameter);
            }

            if (!this.password.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("User_Password", this.password);
                parameters.Add(parameter);
            }

            if (!this.group_id.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Group_ID", this.group_id);
                parameters.Add(parameter);
            }

            // int.Equals compares by value, so only exactly 0 is omitted and negative values are
            // still sent.
            if (!this.isSpecialUser.Equals(0))
            {
                parameter = new CmsMsg.Parameter("SpecialUser", this.isSpecialUser.ToString());
                parameters.Add(parameter);
            }

            if (!this.clientID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("CID", this.clientID);
                parameters.Add(parameter);
            }

            if (!this.randomNum.Equals(0))
            {
                parameter = new CmsMsg.Parameter("ServerID", this.randomNum.ToString());
                parameters.Add(parameter);
            }

            if (!this.autoLoginUserId.Equals(-1))
            {
                parameter = new CmsMsg.Parameter("AutoLoginUserId", this.autoLoginUserId.ToString());
                parameters.Add(parameter);
            }

            return parameters;
        }


        /// <summary>
        /// read CmsMsg and re-write data to user info
        /// </summary>
        /// <param name="msg">The CMS message</param>
        public void readCmsMsg(CmsMsg msg)
        {
            // Reads straight from msg.body.parameters; fields with no matching entry keep their
            // values, and unknown names are ignored.
            for (short parameterCounter = 0; parameterCounter < msg.body.parameters.Count; parameterCounter++)
            {
                CmsMsg.Parameter parameter = (CmsMsg.Parameter)msg.body.parameters[parameterCounter];
                if (parameter.name.Equals("User_ID"))
                {
                    this.user_id = parameter.value;
                }
                else if (parameter.name.Equals("User_Name"))
                {
                    this.user_name = parameter.value;
                }
                else if (parameter.name.Equals("User_Password"))
                {
                    this.password = parameter.value;
                }
                else if (parameter.name.Equals("Group_ID"))
                {
                    this.group_id = parameter.value;
                }
                else if (parameter.name.Equals("SpecialUser"))
                {
                    // Convert.ToInt32 throws FormatException for non-numeric text and
                    // OverflowException outside the int range. Either exception ends the loop, and
                    // entries read before it stay applied.
                    this.isSpecialUser = System.Convert.ToInt32( parameter.value );
                }
                else if (parameter.name.Equals("AutoLoginUserId"))
                {
                    this.autoLoginUserId = System.Convert.ToInt32(parameter.value);
                }
                else if ( parameter.name.Equals("CID"))
                {
                    this.clientID = parameter.value;
                }
            }
        }
    }
}
