/*
 * Supports list views, sensor display, recording logs, server update status and a frame-rate grid
 * column. LIST_VIEW_COLUMN_SORTER orders ListViewItems by the text of one subitem column in a
 * chosen direction. SensorObj is an XML-serializable sensor. Its imageID is shifted by fixed
 * offsets as it is enabled, disabled or triggered, and it raises an event before its ID changes.
 * RecordingLog and NXRUpdateStatus only carry data. FrameRateColumn makes FrameRateCell its cell
 * template and passes data sets on to that template.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Windows.Forms;
using EventMatrix = FenriNia.FenriNia;

namespace VV
{
    #region UtilityTask

    /// <summary>
    /// Callers set m_sort_column and m_sort_order, then hand this comparer to a ListView sort. With
    /// SortOrder.None, its starting state, every pair compares equal.
    /// </summary>
    class LIST_VIEW_COLUMN_SORTER : IComparer
    {
        private int m_column;
        private SortOrder m_order;
        private CaseInsensitiveComparer m_obj_compare;

        public LIST_VIEW_COLUMN_SORTER()
        {
            m_column = 0;
            m_order = SortOrder.None;
            m_obj_compare = new CaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            int nReturn;
            ListViewItem lviX;
            ListViewItem lviY;

            lviX = (ListViewItem)x;
            lviY = (ListViewItem)y;
            // Both arguments must be ListViewItems with a subitem at m_column, otherwise the cast
            // or the index throws. Text is compared ignoring case, so "abc" and "ABC" give 0.
            nReturn = m_obj_compare.Compare(lviX.SubItems[m_column].Text, lviY.SubItems[m_column].Text);
            if (m_order == SortOrder.Ascending)
            {
                return nReturn;
            }
            else if (m_order == SortOrder.Descending)
            {
                // Negating reverses the order: a result of 1 under Ascending becomes -1 under
                // Descending.
                return (-nReturn);
            }
            else
            {
                return 0;
            }
        }

        public int m_sort_column
        {
            set
            {
                m_column = value;
            }

            get
            {
                return m_column;
            }

        }

        public SortOrder m_sort_order
        {
            set
            {
                m_order = value;
            }

            get
            {
                return m_order;
            }

        }
    }
    #endregion

    [XmlRoot("SensorObj", Namespace = "", IsNullable = false)]
    public class SensorObj
    {
        public int sensorID = -1;
        public int locationX = -1;
        public int locationY = -1;
        public int siteID;
        public bool active = true;
        public int imageID;
        public int size = 32;
        public string name = "";
        public string siteShortFont;

        public enum SpecialType
        {
            ARM_DISARM,
            POWER_FAILURE,
            SYSTEM_TAMPER,
            SECURITY_SWITCH,
            NETWORK_LOSS,
            NONE, 
            MOTION
        };
        public SpecialType specialType = SpecialType.NONE;

        public ArrayList alarmList;
        public bool showReference = true;

        public delegate void SensorIDChangeEvent(Object sender, int oldID, int newID);
        public event SensorIDChangeEvent OnSensorIDChangeEvent;

        public SensorObj()
        {
            alarmList = new ArrayList();
        }

        public int GetSensorID()
        {
            return sensorID;
        }

        /// <summary>
        /// Subscribers are notified with both the old and the new ID before the field changes. The
        /// event fires even when id equals the current ID.
        /// </summary>
        public void SetSensorID(int id)
        {
            if (OnSensorIDChangeEvent != null)
            {
                OnSensorIDChangeEvent(this, this.sensorID, id);
            }
            this.sensorID = id;
        }

        /// <summary>
        /// The offset of 9 is applied only when active actually flips, so repeated calls do not
        /// stack: imageID 3 becomes 12 on disable and 3 again on enable.
        /// </summary>
        public void SetEnable(bool enable)
        {
            if (!enable && this.active)
            {
                this.imageID += 9;
            }
            else if (enable && !this.active)
            {
                this.imageID -= 9;
            }
            this.active = enable;
        }

        /// <summary>
        /// Works like SetEnable with an offset of 1 and shares the same active flag. Disabling
        /// through SetEnable and then enabling through this method therefore takes imageID 3 to 12
        /// and then 11.
        /// </summary>
        public void SetGlobalSEnable(bool enable)
        {
            if (!enable && this.active)
            {
                this.imageID += 1;
            }
            else if (enable && !this.active)
            {
                this.imageID -= 1;
            }
            this.active = enable;
        }

        /// <summary>
        /// Maps imageID into 10..14 from its value modulo 5, so 7 becomes 12. It marks the sensor
        /// active without reversing any disable offset.
        /// </summary>
        public void SetTriggering()
        {
            this.imageID = this.imageID % 5 + 10;
            this.active = true;
        }

        /// <summary>
        /// Same as SetTriggering but maps into 15..19, so 7 becomes 17.
        /// </summary>
        public void SetTriggered()
        {
            this.imageID = this.imageID % 5 + 15;
            this.active = true;
        }

    }

    [Serializable]
    public class RecordingLog
    {
        public System.DateTime startDateTime;               //key frame start date and time
        public System.DateTime endDateTime;                 //key frame end date and time
        public long camMask;                                //mask storing cams involved recording key frame
        public long alarmMask;                              //mask storing alarms (even) inside recording key frame
        public long alarmTamperMask;                        //mask storing alarms (0dd) insde recording key frame
        public long motionMask;                             //mask storing motions involved recording key frame
        public long videoLossMask;                          //mask storing video losses involved videoLossMask
        public int otherEventMask;

        public int remarkIdx;                               //index of remarks
        public long audioChannelIdx;

        /// <summary>
        /// Leaves every field at its default: DateTime.MinValue for the times and zero for the
        /// masks and indexes.
        /// </summary>
        public RecordingLog()
        {
        }
    }

    #region UpdateNXRServer

    public struct NXRUpdateStatus
    {
        public int NXRID;
        public bool IsStart;
        public CommonClass.LoginResultObj.LoginResultTypes LoginResultType;

        public NXRUpdateStatus(int nxrID, bool isStart, CommonClass.LoginResultObj.LoginResultTypes LoginResultType)
        {
            NXRID = nxrID;
            IsStart = isStart;
            // The this qualifier is needed because the parameter has the same name as the field.
            this.LoginResultType = LoginResultType;
        }
    }
    #endregion UpdateNXRServer

}

namespace sureRECSetting
{
    public class FrameRateColumn : DataGridViewColumn
    {
        /// <summary>
        /// Passing a new FrameRateCell to the base constructor makes it the column's initial
        /// CellTemplate.
        /// </summary>
        public FrameRateColumn()
            : base(new FrameRateCell())
        {
        }

        public void MC_setDataContainer(VV.Recording.sureRECSetting.SureRecDataSet manualDataSet,
            VV.Recording.sureRECSetting.SureRecDataSet scheduleDataSet, int totalResource)
        {
            // The cast throws if CellTemplate has been replaced with a cell that is not a
            // FrameRateCell. The data sets and resource total are handed only to the template
            // cell.
            FrameRateCell BackUpCell = (FrameRateCell)CellTemplate;
            BackUpCell.MC_setDataContainer(manualDataSet, scheduleDataSet, totalResource);
        }
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {

                // Null passes through. Any other template is accepted only if a FrameRateCell can
                // be assigned to its runtime type; otherwise InvalidCastException is thrown.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(FrameRateCell)))
                {
                    throw new InvalidCastException("Must be a CalendarCell");
                }
                base.CellTemplate = value;
            }
        } 
    }
}
