/*
 * Models a device user account, turns it into request parameter strings, and rebuilds accounts
 * from a reply. The Get...Parameters methods put fields in order into a list and pass it to
 * OnvifDataParser.ConvertToOnvifParameter. The static ReadCallbackData parses a reply with a
 * parser it creates itself and appends the accounts to the caller's list.
 */
using System;
using System.Collections.Generic;

namespace TalneRo
{
    public class UserAccountObj
    {
        /// <summary>
        /// Values are numbered from 0, so the edit request sends Administrator as 0 and Extended as
        /// 4.
        /// </summary>
        public enum UserLevelType
        {
            Administrator = 0,
            Operator,
            User,
            Anonymous,
            Extended
        }

        public UserAccountObj()
        { }

        public UserAccountObj(string name, string password, UserLevelType userLevel, string extension)
        {
            m_username = name;
            m_password = password;
            m_userLevel = userLevel;
        }

        public string Username
        {
            get { return m_username; }
            set { m_username = value; }
        }

        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        public UserLevelType UserLevel
        {
            get { return m_userLevel; }
            set { m_userLevel = value; }
        }

        public string Extension
        {
            get { return m_extension; }
            set { m_extension = value; }
        }

        /// <summary>
        /// The level goes out by name here, for example "Operator", while the edit request sends
        /// its number, 1.
        /// </summary>
        public string GetCreateUserAccountParameters()
        {
            List<string> parameters = new List<string>();
            parameters.Add(m_username);
            parameters.Add(m_password);
            parameters.Add(m_userLevel.ToString());
            return OnvifDataParser.ConvertToOnvifParameter(parameters);
        }

        public string GetDeleteUserAccountParameters()
        {
            List<string> parameters = new List<string>();
            parameters.Add(m_username);
            return OnvifDataParser.ConvertToOnvifParameter(parameters);
        }

        public string GetEditUserAccountParameters()
        {
            List<string> parameters = new List<string>();
            parameters.Add(m_username);
            parameters.Add(m_password);
            parameters.Add(((int)m_userLevel).ToString());
            return OnvifDataParser.ConvertToOnvifParameter(parameters);
        }

        /// <summary>
        /// Matching is case-sensitive; any other string, such as null or "admin", falls back to
        /// Anonymous.
        /// </summary>
        public static UserLevelType UserLevelStringtoEnum(string userLevel)
        {
            if (userLevel == "Administrator") return UserLevelType.Administrator;
            else if (userLevel == "Operator") return UserLevelType.Operator;
            else if (userLevel == "User") return UserLevelType.User;
            else if (userLevel == "Anonymous") return UserLevelType.Anonymous;
            else if (userLevel == "Extended") return UserLevelType.Extended;
            else return UserLevelType.Anonymous;
        }

        /// <summary>
        /// Returns false and leaves the list untouched when the reply fails CheckIsRequestReply.
        /// Otherwise it appends one account per entry, without clearing the list first, and returns
        /// true.
        /// </summary>
        public static bool ReadCallbackData(OnvifDataParser parser, string data,
            List<UserAccountObj> userAccountObjList)
        {
            int startIndex = 1;
            OnvifDataParser userAccountParser = new OnvifDataParser();
            userAccountParser.SetData(data);
            if (userAccountParser.CheckIsRequestReply())
            {

                // The count is at field 1, then each account takes two fields, name then level
                // name, so 3 accounts span fields 2 to 7.
                int userAccountObjListSize = userAccountParser.GetDataInt(startIndex++);
                for (int i = 0; i < userAccountObjListSize; i++)
                {
                    UserAccountObj userAccountObj = new UserAccountObj();

                    userAccountObj.Username = userAccountParser.GetDataString(startIndex++);
                    // The reply carries no password field, so the password is set to an empty
                    // string rather than left null.
                    userAccountObj.Password = String.Empty;
                    userAccountObj.UserLevel = UserLevelStringtoEnum(userAccountParser.GetDataString(startIndex++));

                    userAccountObjList.Add(userAccountObj);
                }
                return true;
            }
            else
                return false;
        }

        private string m_username;
        private string m_password;
        private UserLevelType m_userLevel;
        private string m_extension;
    }
}
