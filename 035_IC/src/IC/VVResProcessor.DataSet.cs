using System;
using System.Data;
using System.IO;
using GarraRex.DebugTools;

namespace IC
{
    partial class VVResProcessor : ResponseProcessor
    {
        /// <summary>
        /// Reads one data-set reply, named command_client_msgid.xmd, into m_dataSet and hands it to
        /// the decoder of that command, which raises its event. Other commands go on to
        /// ResponseProcessor's table events. The file is deleted afterwards, as VSResProcessor does.
        /// </summary>
        public override void ProcessDataSet(string filepath, string filename)
        {
            string[] nameParts = Path.GetFileNameWithoutExtension(filename).Split('_');
            try
            {
                int msg_id = Convert.ToInt32(nameParts[nameParts.Length - 1]);
                m_dataSet = new DataSet("CMSDATASET");
                m_dataSet.ReadXml(filepath + filename);
                switch (nameParts[0])
                {
                    case "getSite":
                    case "getSByGrp":
                        DecodeSite(msg_id);
                        break;
                    case "getFulSiteLis":
                        DecodeSiteIDandName(msg_id);
                        break;
                    case "getCustomer":
                        DecodeCustomer(msg_id);
                        break;
                    case "reqSiteMap":
                    case "reqMapByGroup":
                        ConvertToSiteMapObj(m_dataSet);
                        break;
                    case "ReqGVideoView":
                        ConvertToVideoViewObj(m_dataSet, true);
                        break;
                    case "ReqMyVideoView":
                        ConvertToVideoViewObj(m_dataSet, false);
                        break;
                    case "getCamList":
                        ConvertToCameraNameList(m_dataSet);
                        break;
                    case "getBookMark":
                        ConvertToBookMarkObj(m_dataSet);
                        break;
                    case "ReqNXR":
                        ConvertNXRObj(m_dataSet, false, msg_id);
                        break;
                    case "ReqNXRDel":
                        ConvertNXRObj(m_dataSet, true, msg_id);
                        break;
                    case "reqNXRRecByNXR":
                        ConvertNXRRecSettingObj(m_dataSet);
                        break;
                    case "reqEventSetting":
                        ConvertToEventSettingObj(m_dataSet, msg_id);
                        break;
                    case "getCamAccess":
                        ConvertToCameraAccessRightList(m_dataSet);
                        break;
                    default:
                        base.ProcessDataSet(filepath, filename);
                        break;
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }
            finally
            {
                File.Delete(filepath + filename);
            }
        }
    }
}
