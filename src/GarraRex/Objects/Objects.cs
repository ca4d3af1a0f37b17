/*
 * Holds three data objects: video view nodes, a site's per-camera names and flags, and playback
 * bookmarks. Each converts to and from an ArrayList of CmsMsg.Parameter name/value pairs.
 * convertToCmsMsgParameters writes fields under fixed keys and mostly skips any field still at its
 * unset marker (empty string, default DateTime, -1 or NONE). readCmsMsg walks a received list,
 * copies back only the keys it recognises and ignores the rest. Dates go out in one
 * invariant-culture pattern and come back through Helper.ParseDateTime, while numbers and enums
 * travel as decimal strings, so a round trip restores only what the writer chose to send.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Imaging;
using static VideoViewXml.VideoViewStyles;
using ProjectGlobal;
using IC;

namespace GarraRex.Objects
{
    #region VideoViewNode
    /// <summary>
    /// One video view node as exchanged in CMS messages. The constructor puts every field at the
    /// value convertToCmsMsgParameters treats as unset, so a freshly built node produces an empty
    /// parameter list.
    /// </summary>
    public class VideoViewNode
    {
        public string ID = null;
        public string name = null;
        public string parentID = null;
        public DateTime modifyDate = default(DateTime);
        public DateTime createDate = default(DateTime);
        /// <summary>
        /// Casting -1 marks "no style"; while it holds, convertToCmsMsgParameters leaves out the
        /// Style key.
        /// </summary>
        public VideoViewXml.VideoViewStyles.Style videoViewStyle = (Style)(-1);
        public VideoViewNodeType type = VideoViewNodeType.NONE;
        public string filePath = null;
        public String groupID = null;
        public String userID = null;
        /// <summary>
        /// Private and changed only by SetMyNodeID, which also clears groupID.
        /// </summary>
        string myNodeID = null;

        /// <summary>
        /// Outgoing date pattern: four-digit year, month and day with no separators, a space, then
        /// 24-hour time to the second. InvariantCulture keeps the output from changing with the
        /// machine's locale.
        /// </summary>
        string format = "yyyyMMdd HH:mm:ss";
        System.Globalization.CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        public VideoViewNode()
        {
            ID = string.Empty;
            name = string.Empty;
            parentID = string.Empty;
            modifyDate = default(DateTime);
            createDate = default(DateTime);
            videoViewStyle = (Style)(-1);
            filePath = "";
            groupID = "";
            type = VideoViewNodeType.NONE;
            userID = "";
            myNodeID = string.Empty;
        }

        /// <summary>
        /// Stores the value as myNodeID and clears groupID, so a GroupID read earlier from the same
        /// message is lost if MyNode_ID comes after it in the list.
        /// </summary>
        public void SetMyNodeID(string ID)
        {
            myNodeID = ID;

            ID = string.Empty;
            groupID = string.Empty;
        }

        public string GetMyNodeID() { return myNodeID; }

        /// <summary>
        /// Builds the outgoing list in a fixed key order, adding a pair only when its field differs
        /// from the constructor's unset marker. The string fields must not be null, since each
        /// check calls Equals on them. Example: a node with only name and type set yields NodeName
        /// followed by NodeType.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter para = null;
            if (!filePath.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("FilePath", filePath);
                parameters.Add(para);
            }
            if (!myNodeID.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("MyNode_ID", myNodeID);
                parameters.Add(para);
            }
            if (!modifyDate.Equals(default(DateTime)))
            {
                para = new CmsMsg.Parameter("ModifyDate", modifyDate.ToString(format, m_cultureInfo));
                parameters.Add(para);
            }
            if (!ID.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("Node_ID", ID);
                parameters.Add(para);
            }
            if (!parentID.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("ParentID", parentID);
                parameters.Add(para);
            }
            if (!name.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("NodeName", name);
                parameters.Add(para);
            }
            // Style and NodeType go out as their underlying integer in decimal; a style whose
            // value is 3 is sent as "3".
            if ((int)videoViewStyle != -1)
            {
                para = new CmsMsg.Parameter("Style", System.Convert.ToString((int)videoViewStyle));
                parameters.Add(para);
            }
            if (!groupID.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("GroupID", groupID);
                parameters.Add(para);
            }
            if (!userID.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("UserID", userID);
                parameters.Add(para);
            }
            if (type != VideoViewNodeType.NONE)
            {
                para = new CmsMsg.Parameter("NodeType", System.Convert.ToString((int)type));
                parameters.Add(para);
            }
            return parameters;
        }

        /// <summary>
        /// Applies each recognised key to its field and ignores unknown keys, so fields whose keys
        /// are absent keep their current values. MyNode_ID and FilePath are tested on their own and
        /// the rest in one else-if chain; because the keys are distinct, each parameter still sets
        /// at most one field.
        /// </summary>
        public void readCmsMsg(ArrayList parameters)
        {
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter para = (CmsMsg.Parameter)parameters[i];

                if (para.name.Equals("MyNode_ID"))
                {
                    SetMyNodeID(para.value);
                }
                if (para.name.Equals("FilePath"))
                {
                    filePath = para.value;
                }
                if (para.name.Equals("Node_ID"))
                {
                    ID = para.value.ToString();
                }
                else if (para.name.Equals("ModifyDate"))
                {
                    modifyDate = Helper.ParseDateTime(para.value);
                }
                else if (para.name.Equals("NodeName"))
                {
                    name = para.value;
                }
                else if (para.name.Equals("ParentID"))
                {
                    parentID = para.value;
                }
                else if (para.name.Equals("Style"))
                {
                    // Convert.ToInt32 throws FormatException on non-numeric text, and the cast
                    // accepts any integer, even one outside the enum.
                    int value = System.Convert.ToInt32(para.value);
                    videoViewStyle = (VideoViewXml.VideoViewStyles.Style)value;
                }
                else if (para.name.Equals("GroupID"))
                {
                    groupID = para.value;
                }
                else if (para.name.Equals("NodeType"))
                {
                    int value = System.Convert.ToInt32(para.value);
                    type = (VideoViewNodeType)value;
                }
                else if (para.name.Equals("UserID"))
                {
                    userID = para.value;
                }
            }
        }
    }
    #endregion

    #region CameraNameList
    /// <summary>
    /// Per-site camera table sized to ProjectGlobal.MAX_NUM_OF_CAM, with one name and three flags
    /// per camera index. installedCam -1 means not set, cameraIsActive starts all true, and the
    /// other flag arrays start all false.
    /// </summary>
    [Serializable]
    public class CameraNameList
    {
        public string siteID;
        public int installedCam;
        public string[] cameraNameList;
        public bool[] cameraIsInstalled;
        public bool[] cameraIsAccessable;
        public bool[] cameraIsActive;

        public CameraNameList()
        {
            siteID = "";
            installedCam = -1;
            cameraNameList = new string[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
            cameraIsInstalled = new bool[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
            cameraIsAccessable = new bool[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
            cameraIsActive = new bool[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
            for (int i = 0; i < cameraIsActive.Length; i++)
            {
                cameraIsActive[i] = true;
            }
        }
        /// <summary>
        /// Sends Site_ID and InstalledCam only when set and a CameraN pair for each non-null name.
        /// For each non-null flag array it then sends exactly MAX_NUM_OF_CAM pairs, whatever that
        /// array's length.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter para=null;
            if (!siteID.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("Site_ID", siteID);
                parameters.Add(para);
            }
            if (installedCam != -1)
            {
                para = new CmsMsg.Parameter("InstalledCam", installedCam.ToString());
                parameters.Add(para);
            }
            
            if (cameraNameList != null )
            {
                for (int i = 0; i < cameraNameList.Length; i++)
                {
                    if ( cameraNameList[i] != null)
                    {
                        para = new CmsMsg.Parameter("Camera" + i.ToString().TrimEnd(), cameraNameList[i]);
                        parameters.Add(para);
                    }
                }
            }

            if (cameraIsInstalled != null)
            {
                int maxCam = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM;
                for (int i = 0; i < maxCam; i++)
                {
                    if (i < cameraIsInstalled.Length)
                    {
                        // Install flags are sent inverted: installed becomes "0" and not installed
                        // "1", and readCmsMsg undoes this. Indexes past a shorter array are sent
                        // as "1", meaning not installed. Example: cameraIsInstalled[2] = true
                        // gives Install_2 = "0".
                        para = new CmsMsg.Parameter("Install_" + i.ToString().TrimEnd(), cameraIsInstalled[i] ? "0" : "1");
                    }
                    else
                    {
                        para = new CmsMsg.Parameter("Install_" + i.ToString().TrimEnd(), "1");
                    }
                    parameters.Add(para);
                }
            }
            if (cameraIsActive != null)
            {
                int maxCam = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM;
                for (int i = 0; i < maxCam; i++)
                {
                    if (i < cameraIsActive.Length)
                    {
                        // Active flags are sent directly, with "1" for active. Indexes past a
                        // shorter array default to "1" (active), the opposite default of the
                        // Install loop.
                        para = new CmsMsg.Parameter("Active_" + i.ToString().TrimEnd(), cameraIsActive[i] ? "1" : "0");
                    }
                    else
                    {
                        para = new CmsMsg.Parameter("Active_" + i.ToString().TrimEnd(), "1");
                    }
                    parameters.Add(para);
                }
            }
            return parameters;
        }
        /// <summary>
        /// Starts from a fresh name array, so a camera whose CameraN key is missing ends with a
        /// null name, while install and active flags keep earlier values unless their keys arrive.
        /// Each parameter is compared with every index under all three prefixes. The flag arrays
        /// must hold at least MAX_NUM_OF_CAM entries, or a matching index runs past their end.
        /// </summary>
        public void readCmsMsg(ArrayList parameters)
        {
            cameraNameList = new string[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter para = (CmsMsg.Parameter)parameters[i];
                
                if (para.name.Equals("Site_ID"))
                {
                    siteID = para.value;
                }
                if (para.name.Equals("InstalledCam"))
                {
                    installedCam = System.Convert.ToInt32(para.value);
                }
                for (short j = 0; j < ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM; j++)
                {
                    if (para.name.Equals("Camera" + j))
                    {
                        cameraNameList[j] = para.value;
                    }
                }
                for (short j = 0; j < ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM; j++)
                {
                    if (para.name.Equals("Install_" + j))
                    {
                        // Only 0 decodes to installed; any other number, such as 1 or 5, means not
                        // installed. Non-numeric text throws FormatException.
                        cameraIsInstalled[j] = System.Convert.ToInt32(para.value) != 0 ? false : true;

                    }
                }
                for (short j = 0; j < ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM; j++)
                {
                    if (para.name.Equals("Active_" + j))
                    {
                        // Only exactly 1 decodes to active; 0, 2 or any other number means
                        // inactive.
                        cameraIsActive[j] = System.Convert.ToInt32(para.value) == 1 ? true : false;
                    }
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// A named playback bookmark for one camera of one site, spanning startTime to endTime and
    /// exchanged as CMS message parameters.
    /// </summary>
    public class BookMarkObj
    {
        #region  Member
        public string ID = null;
        public string name = null;
        public DateTime modifyDate = default(DateTime);
        public DateTime startTime = default(DateTime);
        public DateTime endTime = default(DateTime);
        public string siteID = null;
        public string remark = "";

        public int playbackType = 0;
        public int camID=0;
        string format = "yyyyMMdd HH:mm:ss";
        System.Globalization.CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        #endregion

        public BookMarkObj()
        {
            ID = string.Empty;
            name = string.Empty;
            modifyDate = default(DateTime);
            siteID = string.Empty;
            startTime = default(DateTime);
            endTime = default(DateTime);
            remark = "";
            playbackType = 0;
            camID = 0;
        }

        /// <summary>
        /// Optional fields are sent only when set, but Remark, PlaybackType and CamID are always
        /// appended. A default bookmark therefore still yields three pairs: Remark as "" and "0"
        /// for both numbers.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter para = null;
            if (ID != string.Empty)
            {
                para = new CmsMsg.Parameter("BookMark_ID", ID);
                parameters.Add(para);
            }
            if (!siteID.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("Site_ID", siteID);
                parameters.Add(para);
            }
            if (!modifyDate.Equals(default(DateTime)))
            {
                para = new CmsMsg.Parameter("ModifyDate", modifyDate.ToString(format, m_cultureInfo));
                parameters.Add(para);
            }
            if (!startTime.Equals(default(DateTime)))
            {
                para = new CmsMsg.Parameter("StartTime", startTime.ToString(format, m_cultureInfo));
                parameters.Add(para);
            }
            if (!endTime.Equals(default(DateTime)))
            {
                para = new CmsMsg.Parameter("EndTime", endTime.ToString(format, m_cultureInfo));
                parameters.Add(para);
            }
            if (!name.Equals(string.Empty))
            {
                para = new CmsMsg.Parameter("BookMarkName", name);
                parameters.Add(para);
            }

            para = new CmsMsg.Parameter("Remark", remark);
            parameters.Add(para);

            para = new CmsMsg.Parameter("PlaybackType", playbackType.ToString());
            parameters.Add(para);

            para = new CmsMsg.Parameter("CamID", camID.ToString());
            parameters.Add(para);
            
            return parameters;
        }

        /// <summary>
        /// Copies recognised keys into fields and leaves the rest untouched. BookMark_ID and
        /// Site_ID are checked on their own, the others in one else-if chain.
        /// </summary>
        public void readCmsMsg(ArrayList parameters)
        {
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter para = (CmsMsg.Parameter)parameters[i];
                if (para.name.Equals("BookMark_ID"))
                {
                    ID = para.value;
                }
                if (para.name.Equals("Site_ID"))
                {
                    siteID = para.value;
                }
                if (para.name.Equals("BookMarkName"))
                {
                    name = para.value;
                }
                else if (para.name.Equals("ModifyDate"))
                {
                    modifyDate = Helper.ParseDateTime(para.value);
                }
                else if (para.name.Equals("StartTime"))
                {
                    startTime = Helper.ParseDateTime(para.value);
                }
                else if (para.name.Equals("EndTime"))
                {
                    endTime = Helper.ParseDateTime(para.value);
                }
                else if (para.name.Equals("Remark"))
                {
                    remark = para.value;
                }
                else if (para.name.Equals("PlaybackType"))
                {
                    // A null value leaves the current number in place instead of letting
                    // Convert.ToInt32 turn it into 0; non-numeric text still throws
                    // FormatException.
                    if (para.value != null)
                    {
                        playbackType = System.Convert.ToInt32(para.value);
                    }
                }
                else if (para.name.Equals("CamID"))
                {
                    if (para.value != null)
                    {
                        camID = System.Convert.ToInt32(para.value);
                    }
                }
            }
        }
    }
}
