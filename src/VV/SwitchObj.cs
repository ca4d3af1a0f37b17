/*
 * Switch description whose public fields are written and read by XmlSerializer, which needs the
 * parameterless constructor. The image index shifts with state: disabled adds 4, checked adds 8.
 */
using System.Xml.Serialization;

namespace VV
{
    [XmlRoot("SwitchObj", Namespace = "", IsNullable = false)]
    public class SwitchObj
    {
        public int switchID;
        public int locationX;
        public int locationY;
        public int siteID;
        public bool active;
        public int imageID;
        public int size;
        public string siteShortFont;
        public string switchName;
        public bool showReference;

        public delegate void SwitchIDChangeEvent(object sender, int oldID, int newID);
        public event SwitchIDChangeEvent OnSwitchIDChangeEvent;

        public SwitchObj()
        {	
            // Starts at -1 until SetSwitchID or the serializer assigns one.
            switchID = -1;
            active = true;
            size = 32;
            switchName = "";
            siteShortFont = "";	

            locationX = -1;
            locationY = -1;
            isCheck = false ;
            showReference = true ;
        }
        
        public int GetSwitchID()
        {
            return switchID ;
        }
        /// <summary>
        /// The event fires before the field changes, so handlers get both IDs and still see the old
        /// one in switchID.
        /// </summary>
        public void SetSwitchID(int id)
        {
            if (OnSwitchIDChangeEvent != null)
            {
                OnSwitchIDChangeEvent(this, switchID, id);
            }
            switchID = id;
        }

        public void SetEnable(bool enable)
        {
            // Only a real change of state moves imageID, so repeated calls with the same value
            // leave it unchanged.
            if (!enable && active)
            {
                imageID += 4;
            }
            else if (enable && !active)
            {
                imageID -= 4;
            }

            active = enable;
        }

        /// <summary>
        /// Private, so XmlSerializer does not store it and a deserialized object starts unchecked.
        /// </summary>
        bool isCheck = false ;
        /// <summary>
        /// Checking while disabled adds only 4 and re-enables the switch, so base image 1 reaches 9
        /// from either 1+8 or 5+4. Calls that keep the checked state do nothing.
        /// </summary>
        public void SetChecked(bool check)
        {
            if (isCheck && !check)
            {
                if (active)
                {
                    imageID -= 8 ;
                }
                else
                {
                    imageID -= 4;
                    active = true;
                }

                isCheck = check ;
            }
            else if (!isCheck && check)
            {
                if (active)
                {
                    imageID += 8 ;
                }
                else
                {
                    imageID += 4;
                    active = true;
                }

                isCheck = check ;
            }
        }
    }
}
