/*
 * Defines two plain data classes that XmlSerializer reads and writes: a preset point and a camera
 * placed on a site map. Their public fields are the serialized state. The constructors set
 * defaults, such as -1 coordinates and size 32, which stay in place when an element is missing
 * from the XML. In each class, SetEnable keeps imageID in step with active by shifting it by a
 * fixed step whenever the flag actually flips.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace VV
{
    [XmlRoot("PresetPointObj", Namespace = "", IsNullable = false)]
    public class PresetPointObj
    {
        public int imageID;
        public System.Drawing.Point location;
        public bool active;
        public int cameraID;
        public int id;
        public int size;
        public string cameraName;
        public string name;
        public int siteID;
        public bool showReference;

        public PresetPointObj()
        {
            active = true;
            size = 32;
            name = "";
            id = 1;
            location = new System.Drawing.Point(-1, -1);
            siteID = 0;
            cameraID = 0;
            cameraName = string.Empty;
            showReference = true;
        }
        /// <summary>
        /// Shifts imageID only when the state really changes: disabling an active point adds 1 and
        /// enabling an inactive one subtracts 1. Repeated calls with the same value leave it alone,
        /// so an off/on pair returns imageID to its start.
        /// </summary>
        public void SetEnable(bool enable)
        {
            if (!enable && active)
            {
                imageID++;
            }
            else if (enable && !active)
            {
                imageID--;
            }
            active = enable;
        }
    }
    
    [XmlRoot("XMLCameraObj", Namespace = "", IsNullable = false)]
    public class XMLCameraObj
    {
        public delegate void CameraIDChangeEvent(object sender, int oldID, int newID);
        public event CameraIDChangeEvent OnCameraIDChangeEvent;

        /// <summary>
        /// Written as an XML attribute of type xs:date, so only the date part is stored and the
        /// time of day is lost on a round trip.
        /// </summary>
        [XmlAttribute(DataType = "date")] 
        public DateTime createDateTime; 
        public int cameraID;
        public int locationX;
        public int locationY;
        public int siteID;
        public bool active;
        public bool isWatching;
        public int imageID;
        public string siteShortFont;
        public bool delete;
        public int size;
        public string cameraName;
        public bool showReference;
        
        public XMLCameraObj()
        {
            cameraID = -1;
            locationX = -1;
            locationY = -1;
            siteID = 0;
            active = true;
            isWatching = false;
            delete = false;
            size = 32;
            cameraName = string.Empty;
            showReference = true;
            siteShortFont = "";
        }
        public int GetCameraID()
        {
            return cameraID;
        }
        /// <summary>
        /// Handlers receive the old and new IDs and run before the assignment, so cameraID still
        /// holds the old value while they run.
        /// </summary>
        public void SetCameraID(int id)
        {
            if (OnCameraIDChangeEvent != null)
            {
                OnCameraIDChangeEvent(this, cameraID, id);
            }
            cameraID = id;
        }
        /// <summary>
        /// Follows the same rule as PresetPointObj.SetEnable but with a step of 11. For example,
        /// imageID 3 becomes 14 when an active camera is disabled and goes back to 3 when it is
        /// enabled again.
        /// </summary>
        public void SetEnable(bool enable)
        {
            if (!enable && active)
            {
                imageID+=11;
            }
            else if (enable && !active)
            {
                imageID-=11;
            }
            active = enable;
        }
    }
}
