/*
 * Extracts expiry text and a link from a SureLink response string, using either a bare "info!link"
 * format or an "ExpireInfo:" line. Both parsers are static and report success through their return
 * value.
 */
using System;
using System.Collections;
using MelveTix;

namespace CommonClass
{
    public class SureLinkDecoder
    {
        /// <summary>
        /// 自动更新域名类别
        /// </summary>
        enum DomainTypes
        {
            Net = 0,
            Biz = 1,
            Jsmdbq = 2
        }

        const int NO_DATA_TIME_OUT_IN_SECOND = 5;       // 解析sureLinkAddr的网络超时

        #region 成员变量
        private string m_sureLinkAddr = string.Empty;           // SureLink下载地址
        private string m_sureLinkResponse = string.Empty;       // SureLink下载响应信息

        private readonly object m_lockData = new object();      // 线程锁

        private static readonly object m_lockSureLinkAddrCacheTable = new object();
        private static Hashtable m_sureLinkAddrCacheTable = new Hashtable();
        private static Hashtable m_sureLinkAddrCacheTimeTable = new Hashtable();
        private static Hashtable m_sureLinkAddrCacheEvent = new Hashtable();
        #endregion

        public enum Errors
        {
            None,
            CannotConnect,
            SureLinkNotExist,
            SureLinkExpired,
            SureLinkWillExpired,
        }


        public SureLinkDecoder()
        { 

        }
        /// <summary>
        /// Splits on "!": the first part is the info and the second is the link, and any further
        /// parts are ignored. Example: "abc!url!x" gives "abc" and "url". A null response throws
        /// before the try block, so the exception reaches the caller instead of producing false.
        /// </summary>
        public static bool DecodeSureLinkResponseEx(string response, ref string expiredInfo, ref string expiredLink)
        {            
            expiredLink = "";
            expiredInfo = "";
            string[] strArr = response.Split('!');
            try
            {
                if (strArr != null && strArr.Length > 0)
                {
                    expiredInfo = strArr[0];
                }
                if (strArr != null && strArr.Length > 1)
                {
                    expiredLink = strArr[1];
                }
                return true;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Finds "ExpireInfo:" with a case-insensitive search and reads up to the next "\n". The
        /// value must be 1 to 511 characters, or false is returned. A "\r" before the "\n" stays in
        /// the link.
        /// </summary>
        public static bool DecodeSureLinkResponse(string response, ref string expiredInfo, ref string expiredLink)
        {
            expiredLink = "";
            expiredInfo = "";
            try
            {
                int startIndex = response.IndexOf("ExpireInfo:", StringComparison.InvariantCultureIgnoreCase);
                int endIndex = -1;
                int length = 0;
                if (startIndex >= 0)
                {
                    endIndex = response.IndexOf("\n", startIndex);
                }
                if (startIndex != -1 && endIndex != -1)
                {
                    startIndex += "ExpireInfo:".Length;
                    // Example: "ExpireInfo:abc!u1\n" moves startIndex past the 11-character
                    // prefix, which leaves a length of 6.
                    length = endIndex - startIndex;
                    if (length < 512 && length > 0)
                    {
                        expiredInfo = response.Substring(startIndex, length);
                        // With the value "abc!url", the link is "url" and the info is "abc", the
                        // text before the "!". When there is no "!",
                        // subIndex is -1 and the call below it throws, so false is returned.
                        int subIndex = expiredInfo.IndexOf("!");
                        expiredLink = expiredInfo.Substring(subIndex + 1);
                        expiredInfo = expiredInfo.Substring(0, subIndex);
                        return true;
                    }
                }
            }
            catch { }
            return false;
        }
    }
}
