/*
 * Carries one device event as a type, a source number and a status, and converts it to and from a
 * single text form joined by underscores. ToString writes the three parts joined by '_', and
 * readFromString splits such text back into the three fields, so the two form a round trip when
 * the enum names match the case labels. The constructor and an empty input both give the same
 * default: Alarm, source 0, Normal.
 */
using System;
using FenriNia;

namespace GarraRex.Objects
{
    public class RXEventObj
    {
        public FenriNia.FenriNia.EventTypes eventType;
        public int SourceID;
        public FenriNia.FenriNia.EventStatus status;
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        
        public RXEventObj()
        {
            this.eventType = FenriNia.FenriNia.EventTypes.Alarm;
            this.SourceID = 0;
            this.status = FenriNia.FenriNia.EventStatus.Normal;
        }

        public override string ToString()
        {
            String returnObj;
            // For eventType Motion, SourceID 3 and status Triggered the result is
            // "Motion_3_Triggered"; enum ToString gives the member name, or the number when the
            // value has no named member.
            returnObj = this.eventType.ToString() + "_" + this.SourceID.ToString() + "_" + this.status.ToString();
            return returnObj;
        }

        public void readFromString(string str)
        {
            // Only the exact empty string takes this reset path; a null str throws on the Equals
            // call, and whitespace falls through to the split below.
            if (str.Equals(""))
            {
                eventType = FenriNia.FenriNia.EventTypes.Alarm;
                SourceID = 0;
                status = FenriNia.FenriNia.EventStatus.Normal;
                return;
            }
            String[] temp;
            // The text must hold at least three parts, because temp[1] and temp[2] are read
            // unconditionally: "Motion_3" throws IndexOutOfRangeException. Parts after the third
            // are ignored.
            temp = str.Split('_');
            // A first part that matches no label leaves eventType as it was before the call.
            // "ArmTamper" is accepted as an alias and stored as ArmDisarmTamper.
            switch (temp[0])
            {
                case "Alarm":
                    this.eventType = FenriNia.FenriNia.EventTypes.Alarm;
                    break;
                case "ArmTamper":
                case "ArmDisarmTamper":
                    this.eventType = FenriNia.FenriNia.EventTypes.ArmDisarmTamper;
                    break;
                case "HardDisk":
                    this.eventType = FenriNia.FenriNia.EventTypes.HardDisk;
                    break;
                case "Motion":
                    this.eventType = FenriNia.FenriNia.EventTypes.Motion;
                    break;
                case "PowerFailure":
                    this.eventType = FenriNia.FenriNia.EventTypes.PowerFailure;
                    break;
                case "Restart":
                    this.eventType = FenriNia.FenriNia.EventTypes.Restart;
                    break;
                case "SecuritySwitchTamper":
                    this.eventType = FenriNia.FenriNia.EventTypes.SecuritySwitchTamper;
                    break;
                case "SystemFailure":
                    this.eventType = FenriNia.FenriNia.EventTypes.SystemFailure;
                    break;
                case "VideoLoss":
                    this.eventType = FenriNia.FenriNia.EventTypes.VideoLoss;
                    break;
                case "SystemTamper":
                    this.eventType = FenriNia.FenriNia.EventTypes.SystemTamper;
                    break;
                case "Schedule":
                    this.eventType = FenriNia.FenriNia.EventTypes.Schedule;
                    break;
                case "HardDiskExist":
                    this.eventType = FenriNia.FenriNia.EventTypes.HardDiskExist;
                    break;
            }
            // The source number is parsed as a 16-bit value even though SourceID is an int. Text
            // outside -32768..32767 throws OverflowException, and non-numeric text throws
            // FormatException.
            this.SourceID = Convert.ToInt16(temp[1]);
            // As with the type, an unknown status name leaves status unchanged. The object can
            // then hold a new type and source together with the status from before the call.
            switch (temp[2])
            {
                case "Triggering":
                    this.status = FenriNia.FenriNia.EventStatus.Triggering;
                    break;
                case "Triggered":
                    this.status = FenriNia.FenriNia.EventStatus.Triggered;
                    break;
                case "Tampering":
                    this.status = FenriNia.FenriNia.EventStatus.Tampering;
                    break;
                case "Tampered":
                    this.status = FenriNia.FenriNia.EventStatus.Tampered;
                    break;
                case "TriggeredAndTampering":
                    this.status = FenriNia.FenriNia.EventStatus.TriggeredAndTampering;
                    break;
                case "TriggeredAndTampered":
                    this.status = FenriNia.FenriNia.EventStatus.TriggeredAndTampered;
                    break;
                case "TriggeringAndTampered":
                    this.status = FenriNia.FenriNia.EventStatus.TriggeringAndTampered;
                    break;
                case "TriggeringAndTampering":
                    this.status = FenriNia.FenriNia.EventStatus.TriggeringAndTampering;
                    break;
                case "Normal":
                    this.status = FenriNia.FenriNia.EventStatus.Normal;
                    break;
            }
        }
    }
}
