/*
 * Holds a serializable positioned item whose public fields XmlSerializer writes under an AudioObj
 * root with no namespace, and SetEnable keeps imageID one higher while the item is inactive.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
namespace VV.SiteMapCtrl
{
    [XmlRoot("AudioObj", Namespace = "", 
        IsNullable = false)]
    public class AudioObj
    {
        public int imageID;
        public int type;
        public int locationX;
        public int locationY;
        public bool active;
        public int siteID;
        public int size;
        public string siteShortFont;
        public string name;
        public int channel;
        public bool showReferece;


        /// <summary>
        /// Defaults here hold for new objects and for any field that is absent from deserialized
        /// XML.
        /// </summary>
        public AudioObj()
        {
            active = true;
            type = 1;
            size = 32;
            name = "";
            channel = 1;
            locationX = -1;
            locationY = -1;
            showReferece = true;
        }
        public void SetEnable(bool enable)
        {
            // imageID moves only when the state actually changes, so repeated calls with the same
            // value leave it alone; for example, an active item with imageID 4 goes to 5 when
            // disabled and back to 4 when enabled.
            if (enable == false && active == true)
            {
                imageID = imageID + 1;
            }
            else if (enable == true && active == false)
            {
                imageID = imageID - 1;
            }
            active = enable;
        }
    }
}
