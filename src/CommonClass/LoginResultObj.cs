/*
 * Carries the outcome of a login attempt: a result type, flags about the connected recorder and
 * the session, and the user's rights list. Callers fill the flags and list through plain
 * properties after choosing the result type in a constructor.
 */
using System;
using System.Collections.Generic;
using GarraRex.Objects;

namespace CommonClass
{
    public class LoginResultObj
    {
        public enum LoginResultTypes
        {
            Unknown,
            Success,
            CannotConnect,
            WrongUsernamePassword,
            WrongSecurityMode,
            // the recorder's edition does not match the security mode asked for
            WrongSecurityMode_NXREditionMismatched
        }
        /// <summary>
        /// None of the four flags is set by any constructor, so each starts false until assigned.
        /// </summary>
        private bool m_isAdmin;
        private bool m_isNXRConnected;
        private bool m_isAdvancedSecurityMode;
        private bool m_isSupportLiveStreaming;
        private LoginResultTypes m_loginResultType;
        /// <summary>
        /// Built with the field, so UserRightList is non-null after either constructor unless a
        /// caller assigns null.
        /// </summary>
        private List<UserRight> m_userRightList = new List<UserRight>();

        public bool IsNXRConnected
        {
            get { return m_isNXRConnected; }
            set { m_isNXRConnected = value; }
        }

        public bool IsSupportLiveStreaming
        {
            get { return m_isSupportLiveStreaming; }
            set { m_isSupportLiveStreaming = value; }
        }
        

        public bool IsAdvancedSecurityMode
        {
            get { return m_isAdvancedSecurityMode; }
            set { m_isAdvancedSecurityMode = value; }
        }

        
        public bool IsAdmin
        {
            get { return m_isAdmin; }
            set { m_isAdmin = value; }
        }

        


        public LoginResultTypes LoginResultType
        {
            get { return m_loginResultType; }
            set { m_loginResultType = value; }
        }
        /// <summary>
        /// The getter hands out the live list, so callers that add to it change this object's
        /// rights.
        /// </summary>
        public List<UserRight> UserRightList
        {
            get { return m_userRightList; }
            set { m_userRightList = value; }
        }


        /// <summary>
        /// Unknown marks a result that no outcome has been assigned to yet.
        /// </summary>
        public LoginResultObj()
        {
            m_loginResultType = LoginResultTypes.Unknown;
        }

        public LoginResultObj(LoginResultTypes loginResultTypes)
        {
            m_loginResultType = loginResultTypes;
            // Replaces the list created by the field initializer with another empty list.
            m_userRightList = new List<UserRight>();
            
        }

        

        
        public void DecodeMsg(String msg)
        {
        }

    }

}
