
/*
 * Bundles one item's server, recording, schedule and video settings into a single object of public
 * fields that callers fill in and read directly, with no behavior of its own.
 */
namespace sureRECSetting
{
    class DragPassObject
    {       
        /// <summary>
        /// Starts null unless a caller assigns it, unlike the string fields, which start empty
        /// rather than null.
        /// </summary>
        public object m_sender;
        /// <summary>
        /// Defaults to zero until assigned.
        /// </summary>
        public int m_numSch;
        public string m_identifier = "" ;
        public string m_serverType = "";
        public string m_url = "" ;
        public string m_pwd = "" ;
        public string m_usrName = "" ;
        public string m_id = "" ;        
        public string m_recType = "" ;
        public string m_manualRecSubType = "" ;
        public string m_serialNum = "" ;
        public string m_frameRate = "" ;
        public string m_frameSize = "" ;
        public string m_onEventFrameRate = "" ;
        public string m_onEventFrameSize = "" ;
        public string m_onEventRecExt = "" ;
        public string m_onMotionFrameRate = "" ;
        public string m_onMotionFrameSize = "" ;
        public string m_onMotionRecExt = "" ;
        public string m_schString = "" ;
        public string m_displayName = "";
        public string m_videoQuality = "" ;
        public string m_videoStream = "" ;
        public string m_videoCodec = "" ;
        public string m_videoCodecProfile = "";
        /// <summary>
        /// Like every string field here, starts empty.
        /// </summary>
        public string m_configurationName = "";        
    }
}
