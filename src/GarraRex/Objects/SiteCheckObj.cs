 /*
  * Carries one site-check record: site, center time, dial result and count, schedule time, model
  * and firmware. It converts the record to CMS parameters, and builds a new record back from such
  * parameters. Times are written with an invariant-culture "yyyyMMdd HH:mm:ss" pattern.
  * DialResult, Model and FirmwareVersion are always sent, while the other fields are sent only
  * when they differ from their defaults. Reading never changes the instance it is called on. It
  * logs unknown names and any exception, and returns whatever it filled before stopping.
  */
 using System;
using System.Collections;
using static GarraRex.CmsMsg;
using System.Globalization;

namespace GarraRex.Objects
{
    public class SiteCheckObj
    {
        public string    siteID;
        public DateTime  centerDateTime;
        public int       dialResult;
        public int       dialTimes;
        public DateTime  scheduleTime;
        /// <summary>
        /// Default to empty but, unlike siteID, are sent even when empty.
        /// </summary>
        public string firmwareVersion = string.Empty;
        public string modelNum = string.Empty;
     

        /// <summary>
        /// Invariant culture keeps the written time text independent of the machine's regional
        /// settings.
        /// </summary>
        CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Four-digit year, two-digit month and day, a space, then 24-hour time to the second.
        /// </summary>
        private string format = "yyyyMMdd HH:mm:ss"; // 作为format string 

        //Initial object
        public SiteCheckObj()
        {
            siteID          = string.Empty;
            centerDateTime  = new DateTime();
            // dialResult starts at 1 and is always sent; dialTimes starts at 0, which is treated
            // as unset.
            dialResult      = 1;
            dialTimes       = 0;
            scheduleTime    = new DateTime();
        }

        //This method supports the ability to convert object to CMS message
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter paramter;

            if (!siteID.Equals(string.Empty))
            {
                paramter = new CmsMsg.Parameter("Site_ID", siteID);
                parameters.Add(paramter);
            }

            
            // The time is compared through its current-culture text with that of the default
            // DateTime, so any value whose text matches the default's counts as unset and is
            // omitted.
            if (!centerDateTime.ToString().Equals(new DateTime().ToString()))
            {
                paramter = new CmsMsg.Parameter("CenterDateTime",
                    centerDateTime.ToString(format,m_cultureInfo));
                parameters.Add(paramter);
            }

            paramter = new CmsMsg.Parameter("DialResult", dialResult.ToString());
            parameters.Add(paramter);

            if (dialTimes != 0)
            {
                paramter = new CmsMsg.Parameter("DialTimes", dialTimes.ToString());
                parameters.Add(paramter);
            }

            if (!scheduleTime.ToString().Equals(new DateTime().ToString()))
            {
                paramter = new CmsMsg.Parameter("ScheduleTime",
                    scheduleTime.ToString(format, m_cultureInfo));
                parameters.Add(paramter);
            }
            paramter = new CmsMsg.Parameter("Model", modelNum.ToString());
            parameters.Add(paramter);

            paramter = new CmsMsg.Parameter("FirmwareVersion", firmwareVersion.ToString());
            parameters.Add(paramter);

            return parameters;
        }

        //Used to parse CMS parameters to this object
        public SiteCheckObj readParameters(ArrayList parameters)
        {
            // Builds a fresh record and returns it, so callers must use the return value.
            SiteCheckObj sco = new SiteCheckObj();
            try
            {
                for (short i = 0; i < parameters.Count; i++)
                {
                    CmsMsg.Parameter p = (CmsMsg.Parameter)parameters[i];

                    switch (p.name)
                    {
                        case "Site_ID":
                            sco.siteID = p.value;
                            break;
                        case "CenterDateTime":
                            sco.centerDateTime = Helper.ParseDateTime(p.value);
                            break;
                        case "ScheduleTime":
                            sco.scheduleTime = Helper.ParseDateTime(p.value);
                            break;

                        case "DialResult":
                            // int.Parse throws on non-numeric text; the catch below then stops the
                            // loop, so entries after the bad one stay unread.
                            sco.dialResult = int.Parse(p.value);
                            break;
                        case "DialTimes":
                            {
                                sco.dialTimes = System.Convert.ToInt32(p.value);
                                break;
                            }
                        case "Model":
                            {
                                sco.modelNum = System.Convert.ToString(p.value);
                                break;
                            }
                        case "FirmwareVersion":
                            {
                                sco.firmwareVersion = System.Convert.ToString(p.value);
                                break;
                            }
                        default:
                            // Names not matched above are logged and skipped.
                            GarraRex.DebugTools.DebugLog.WriteLine(this,p.name);
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                // For example, a bad DialResult in the third entry leaves the returned record with
                // only the first two entries applied.
                GarraRex.DebugTools.DebugLog.WriteExceptionLine(this, ex.Message);
                GarraRex.DebugTools.DebugLog.WriteExceptionLine(this, ex.StackTrace);
            }

            return sco;

        }
    }

}
