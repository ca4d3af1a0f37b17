/*
 * Holds a site matrix ID as a string together with an array of four enable flags, all starting
 * false.
 */
namespace GarraRex.Objects
{
    public class SiteMatrixPatrolScheduleSetting
    {
        private string m_siteMatrixID;
        private bool[] m_enableRuns;
        public SiteMatrixPatrolScheduleSetting()
        {
            m_siteMatrixID = string.Empty;
            m_enableRuns = new bool[4];
        }

        public string SiteMatrixID
        {
            get { return m_siteMatrixID;}
            set { m_siteMatrixID = value;}
        }

        public bool[] EnableRuns
        {
            get { return m_enableRuns; }
            // The setter accepts an array of any length.
            set{ m_enableRuns = value;}
        }
    }

}
