/*
 * Holds one customer record (ID, company name and an integer throughput cap) that can be
 * serialized and sorted by company name.
 */
using System;

namespace GarraRex.Objects
{
    [Serializable]
    public class CustomerObj : IComparable
    {
        #region attribute
        private string m_ID;
        private string m_companyName;
        private int m_maxThroughPut;
        #endregion

        #region property
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string CompanyName
        {
            get { return m_companyName; }
            set { m_companyName = value; }
        }

        public int MaxThroughPut
        {
            get { return m_maxThroughPut; }
            set { m_maxThroughPut = value; }
        }
        #endregion

        #region construct
        /// <summary>
        /// Starts strings as empty rather than null, so CompareTo can call CompanyName.CompareTo on
        /// a fresh object without first setting a name.
        /// </summary>
        public CustomerObj()
        {
            m_ID = String.Empty;
            m_companyName = String.Empty;
            m_maxThroughPut = 0;
        }
        #endregion

        #region assistFunction
        /// <summary>
        /// Orders customers by ordinal-culture string comparison of CompanyName; a null or
        /// non-CustomerObj argument returns -1, so this instance always sorts before it.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is CustomerObj)
            {
                return this.CompanyName.CompareTo((obj as CustomerObj).CompanyName);
            }
            else
            {
                return -1;
            }
        }
        #endregion
    }
}
