/*
 * Holds one serializable marker's position, size, label and link settings, and keeps its image
 * index in step with its enabled state.
 */
using System.Xml.Serialization;
using GarraRex.Objects;
using System.Windows.Forms;
using VV;

namespace VV
{
    [XmlRoot("GoToObj", Namespace="", IsNullable=false)]
    public class GoToObj
    {
        public int locationX;
        public int locationY;
        public int siteID;
        public int imageID;
        public bool active;
        public string linkTo;
        public int size;
        public string siteShortFont;

        public string name;
        public bool showReference;
        public GoToObj()
        {
            active = true;
            locationX = -1;
            locationY = -1;
            size =  32;
            name = "";
            siteID = 0;
            siteShortFont = string.Empty;
            linkTo = string.Empty;
            showReference = true;
        }

        /// <summary>
        /// Moves imageID up one slot when going from active to inactive, and back down on the
        /// reverse. A call that repeats the current state leaves imageID unchanged. For example,
        /// imageID 4 becomes 5 on disable and 4 again on re-enable.
        /// </summary>
        public void SetEnable(bool enable)
        {
            if (!enable && this.active)
            {
                imageID = imageID + 1;
            }else if(enable && !this.active)
            {
                imageID = imageID - 1;
            }
            this.active = enable;
        }
    }
}
