/*
 * Shows device event states on a grid of eight icons and three channel-number labels built by the
 * designer. Init allocates one stored entry array per event type, sized by the counts it receives.
 * UpdateEventStatusThreadSafe copies incoming entries into that store and redraws the matching
 * picture box or label. ResetEventStatus marks stored statuses EVENT_STATUS_BUTT and feeds the
 * stored arrays back through the update method. Reads and writes of the store happen under one
 * lock object, control changes run on the UI thread, and Init must run before the other two public
 * methods because until then the per-type arrays are null.
 */
using System;
using System.Windows.Forms;
using FenriNia;

namespace EventIndicatorExCtrl
{
    public partial class EventIndicatorExCtrl2 : UserControl
    {
        /// <summary>
        /// Taken by both ResetEventStatus and UpdateEventStatusThreadSafe, so a reset and an update
        /// cannot interleave their writes to the same stored entries.
        /// </summary>
        private readonly object m_lockReadWriteEventMatrix = new Object();

        /// <summary>
        /// These are defaults only; Init overwrites all four, and ResetEventStatus uses them as
        /// loop bounds over the arrays Init sized with the same values.
        /// </summary>
        private int m_maxNumOfSensor = 32;
        private int m_maxNumOfHDDEvent = 4;
        private int m_maxNumOfSystemFailureEvent = 2;
        private int m_maxNumOfHDDExistEvent = 8;

        private bool[] m_isEventStatusChanged = new bool[16];
        /// <summary>
        /// Jagged store with one slot per event type, indexed by the type's integer value. Each
        /// slot holds null until Init assigns an array, and any type Init does not list stays null,
        /// so an update for such a type throws NullReferenceException.
        /// </summary>
        private FenriNia.FenriNia.EventMatrix[][] m_currentEventMatrix = new FenriNia.FenriNia.EventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_NUMBER_OF][];

        public EventIndicatorExCtrl2()
        {
            // Builds the designer layout and its timer; the event store is still empty here, so
            // Init has to follow before any status call.
            InitializeComponent();
        }

        /// <summary>
        /// Alarm, motion and video loss get one entry per sensor, HDD, HDD-exist and system failure
        /// get their own counts, and every other listed type gets a single entry. Calling Init
        /// again replaces each array, so statuses stored earlier are dropped. ResetEventStatus
        /// writes entry 0 of the HDD-exist array, so that count must be at least 1 for a reset to
        /// succeed.
        /// </summary>
        public void Init(int maxNumOfSensor, int maxNumOfHDDEvent, int maxNumOfSystemFailureEvent, int maxNumOfHDDExistEvent)
        {
            m_maxNumOfSensor = maxNumOfSensor;
            m_maxNumOfHDDEvent = maxNumOfHDDEvent;
            m_maxNumOfSystemFailureEvent = maxNumOfSystemFailureEvent;
            m_maxNumOfHDDExistEvent = maxNumOfHDDExistEvent;

            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_ALARM_OUT] = new FenriNia.FenriNia.EventMatrix[1];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_TILT] = new FenriNia.FenriNia.EventMatrix[1];

            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_ALARM] = new FenriNia.FenriNia.EventMatrix[m_maxNumOfSensor];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_MOTION] = new FenriNia.FenriNia.EventMatrix[m_maxNumOfSensor];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_VIDEOLOSS] = new FenriNia.FenriNia.EventMatrix[m_maxNumOfSensor];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_HDD] = new FenriNia.FenriNia.EventMatrix[m_maxNumOfHDDEvent];
            // Sized from the parameter rather than the field, which holds the same value after the
            // assignment above.
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_SYSTEMFAULE] = new FenriNia.FenriNia.EventMatrix[maxNumOfSystemFailureEvent];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_TEMPERATURE] = new FenriNia.FenriNia.EventMatrix[1];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_POWER] = new FenriNia.FenriNia.EventMatrix[1];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_DOWNLOAD] = new FenriNia.FenriNia.EventMatrix[1];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_SWITCH] = new FenriNia.FenriNia.EventMatrix[1];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_HDD_EXIST] = new FenriNia.FenriNia.EventMatrix[m_maxNumOfHDDExistEvent];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_AUDIO] = new FenriNia.FenriNia.EventMatrix[1];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_EMERCALL] = new FenriNia.FenriNia.EventMatrix[1];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_GENERAL] = new FenriNia.FenriNia.EventMatrix[1];
            m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_NETWORK_LOSS] = new FenriNia.FenriNia.EventMatrix[1];
        }

        /// <summary>
        /// Returns every indicator to its idle look: the statuses are overwritten first, then the
        /// eight picture-box types are redrawn from the store.
        /// </summary>
        public void ResetEventStatus()
        {
            lock (m_lockReadWriteEventMatrix)
            {
                // Each of these types is written at entry 0 alone; the loops below cover the
                // per-sensor, HDD and system failure arrays.
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_SWITCH][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_TILT][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_ALARM_OUT][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_TEMPERATURE][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_DOWNLOAD][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_POWER][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_HDD_EXIST][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_NETWORK_LOSS][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_AUDIO][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_EMERCALL][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_GENERAL][0].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT; 

                // The bound m_maxNumOfSensor is the same value Init used to size these three
                // arrays, so every entry is reached and none past the end.
                for (int i = 0; i < m_maxNumOfSensor; i++)
                {
                    m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_ALARM][i].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                    m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_MOTION][i].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                    m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_VIDEOLOSS][i].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                }

                for (int i = 0; i < m_maxNumOfHDDEvent; i++)
                {
                    m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_HDD][i].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                }

                for (int i = 0; i < m_maxNumOfSystemFailureEvent; i++)
                {
                    m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_SYSTEMFAULE][i].status = FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT;
                }

                for (int i = 0; i < m_isEventStatusChanged.Length; i++)
                {
                    m_isEventStatusChanged[i] = true;
                }
            }
            // The redraw calls come after the lock is released because UpdateEventStatusThreadSafe
            // may Invoke onto the UI thread, which then takes the same lock; holding it here on
            // another thread would leave both threads waiting. Each call passes the stored array
            // as its own source, so the copy changes nothing and only the redraw matters. BUTT is
            // neither triggering nor triggered and is skipped in channel lists, so each icon falls
            // to its idle image and each label clears.
            UpdateEventStatusThreadSafe(FenriNia.FenriNia.EventTypes.EVENT_ALARM, m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_ALARM]);
            UpdateEventStatusThreadSafe(FenriNia.FenriNia.EventTypes.EVENT_MOTION, m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_MOTION]);
            UpdateEventStatusThreadSafe(FenriNia.FenriNia.EventTypes.EVENT_VIDEOLOSS, m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_VIDEOLOSS]);
            UpdateEventStatusThreadSafe(FenriNia.FenriNia.EventTypes.EVENT_TEMPERATURE, m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_TEMPERATURE]);
            UpdateEventStatusThreadSafe(FenriNia.FenriNia.EventTypes.EVENT_POWER, m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_POWER]);
            UpdateEventStatusThreadSafe(FenriNia.FenriNia.EventTypes.EVENT_ALARM_OUT, m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_ALARM_OUT]);
            UpdateEventStatusThreadSafe(FenriNia.FenriNia.EventTypes.EVENT_TILT, m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_TILT]);
            UpdateEventStatusThreadSafe(FenriNia.FenriNia.EventTypes.EVENT_NETWORK_LOSS, m_currentEventMatrix[(int)FenriNia.FenriNia.EventTypes.EVENT_NETWORK_LOSS]);
        }

        /// <summary>
        /// The update method checks this before isStatusTriggered, so any of these four statuses
        /// selects the highest icon state even if another entry is only triggered.
        /// </summary>
        private bool isStatusTriggering(FenriNia.FenriNia.EventStatus status)
        {
            if (FenriNia.FenriNia.EventStatus.EVENT_STATUS_START_TRIGERRING == status ||
                FenriNia.FenriNia.EventStatus.EVENT_STATUS_ONGOING_TRIGERRING == status ||
                FenriNia.FenriNia.EventStatus.EVENT_STATUS_DIRECT_TRIGRRING == status ||
                FenriNia.FenriNia.EventStatus.EVENT_STATUS_END_TRIGRRING == status)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Used for the middle icon state, which is chosen only when no checked entry is
        /// triggering.
        /// </summary>
        private bool isStatusTriggered(FenriNia.FenriNia.EventStatus status)
        {
            if (FenriNia.FenriNia.EventStatus.EVENT_STATUS_START_TRIGGERED == status ||
                FenriNia.FenriNia.EventStatus.EVENT_STATUS_ONGOING_TRIGGERED == status ||
                FenriNia.FenriNia.EventStatus.EVENT_STATUS_END_TRIGGERED == status)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies eventMatrix.Length entries into the stored array for eventType. A longer source
        /// throws IndexOutOfRangeException, and a shorter one leaves the remaining stored entries
        /// as they were. A call from a thread other than the UI thread is passed to the UI thread
        /// with Invoke, so the label and picture box changes always run there.
        /// </summary>
        public void UpdateEventStatusThreadSafe(FenriNia.FenriNia.EventTypes eventType, FenriNia.FenriNia.EventMatrix[] eventMatrix)
        {            
            // From another thread the method re-enters itself through Invoke, which blocks until
            // the UI thread has finished the whole update, then returns here without touching the
            // store.
            if (InvokeRequired)
            {
                Invoke(new Action(() => UpdateEventStatusThreadSafe(eventType, eventMatrix)));
                return;
            }

            // Held through both the copy and the redraw, so a reset running on another thread
            // waits until the controls reflect this update.
            lock (m_lockReadWriteEventMatrix)
            {
                for (int i = 0; i < eventMatrix.Length; i++)
                {
                    // Only eventDateTime and status are copied; any other member of a stored entry
                    // keeps its earlier value.
                    m_currentEventMatrix[(int)eventType][i].eventDateTime = eventMatrix[i].eventDateTime;
                    m_currentEventMatrix[(int)eventType][i].status = eventMatrix[i].status;
                }

                m_isEventStatusChanged[(int)eventType] = true;

                string channelIndexList = "";
                Label[] label = { alarmLabel, motionLabel, VLLabel };
                bool isTriggering = false;
                bool isTriggered = false;
                switch (eventType)
                {
                    case FenriNia.FenriNia.EventTypes.EVENT_ALARM:
                    case FenriNia.FenriNia.EventTypes.EVENT_MOTION:
                    case FenriNia.FenriNia.EventTypes.EVENT_VIDEOLOSS:
                        // Scans the whole stored array, not only the entries just copied, so
                        // channels set by earlier calls stay listed until a later call changes
                        // their status.
                        for (int i = 0; i < m_currentEventMatrix[(int)eventType].Length; i++)
                        {
                            // Entries whose status is NONE or BUTT count as no event. Any other
                            // status lists its channel, even one that is neither triggering nor
                            // triggered, which adds a number to the label without changing the
                            // icon.
                            if(m_currentEventMatrix[(int)eventType][i].status != FenriNia.FenriNia.EventStatus.EVENT_STATUS_NONE &&
                                m_currentEventMatrix[(int)eventType][i].status != FenriNia.FenriNia.EventStatus.EVENT_STATUS_BUTT)
                            {
                                // Channels are shown 1-based: active entries at indexes 0 and 2
                                // build "1,3,", and the trim below leaves "1,3".
                                channelIndexList += Convert.ToString(i + 1) + ",";
                               
                                if (isStatusTriggering(m_currentEventMatrix[(int)eventType][i].status))
                                {
                                    isTriggering = true;
                                }
                                if (isStatusTriggered(m_currentEventMatrix[(int)eventType][i].status))
                                {
                                    isTriggered = true;
                                }
                            }
                        }

                        // Skipped when nothing is listed, since Substring with a length of -1
                        // would throw ArgumentOutOfRangeException.
                        if (channelIndexList != "")
                        {
                            channelIndexList = channelIndexList.Substring(0, channelIndexList.Length - 1);
                        }

                        // Subtracting the EVENT_ALARM value maps alarm, motion and video loss to
                        // 0, 1 and 2 in the label array, so those three types must keep
                        // consecutive values in that order.
                        label[(int)eventType - (int)FenriNia.FenriNia.EventTypes.EVENT_ALARM].Text = channelIndexList;

                        if (FenriNia.FenriNia.EventTypes.EVENT_ALARM == eventType)
                        {
                            // A triggering status on any channel takes precedence over a triggered
                            // one; with neither, the icon returns to the same image the designer
                            // sets at start.
                            if (isTriggering == true)
                            {
                                pictureBoxAlarm.BackgroundImage = Properties.Resources.AlarmSensor_red;
                            }
                            else if (isTriggered == true)
                            {
                                pictureBoxAlarm.BackgroundImage = Properties.Resources.AlarmSensor_lightgreen;
                            }
                            else
                            {
                                pictureBoxAlarm.BackgroundImage = Properties.Resources.AlarmSensor_deepgreen;
                            }
                        }
                        else if (FenriNia.FenriNia.EventTypes.EVENT_MOTION == eventType)
                        {
                            if (isTriggering == true)
                            {
                                pictureBoxMotion.BackgroundImage = Properties.Resources.motion_indicator_red;
                            }
                            else if (isTriggered == true)
                            {
                                pictureBoxMotion.BackgroundImage = Properties.Resources.motion_indicator_lightgreen;
                            }
                            else
                            {
                                pictureBoxMotion.BackgroundImage = Properties.Resources.motion_indicator_deepgreen;
                            }
                        }
                        else if (FenriNia.FenriNia.EventTypes.EVENT_VIDEOLOSS == eventType)
                        {
                            if (isTriggering == true)
                            {
                                pictureBoxVL.BackgroundImage = Properties.Resources.cam_left_up_vl;
                            }
                            else if (isTriggered == true)
                            {
                                pictureBoxVL.BackgroundImage = Properties.Resources.cam_left_viewing;
                            }
                            else
                            {
                                pictureBoxVL.BackgroundImage = Properties.Resources.cam_left;
                            }
                        }
                        break;
                    // Single-entry types decide their icon from entry 0 alone, with the same
                    // precedence: triggering, then triggered, then the idle image the designer
                    // assigns.
                    case FenriNia.FenriNia.EventTypes.EVENT_ALARM_OUT:
                        if (isStatusTriggering(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxADT.BackgroundImage = Properties.Resources.Arm_red;
                        }
                        else if (isStatusTriggered(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxADT.BackgroundImage = Properties.Resources.Arm_lightgreen;
                        }
                        else
                        {
                            pictureBoxADT.BackgroundImage = Properties.Resources.Arm_dim1;
                        }

                        break;
                    case FenriNia.FenriNia.EventTypes.EVENT_TILT:
                        if (isStatusTriggering(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxSWT.BackgroundImage = Properties.Resources.lockr;
                        }
                        else if (isStatusTriggered(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxSWT.BackgroundImage = Properties.Resources.lockl;
                        }
                        else
                        {
                            pictureBoxSWT.BackgroundImage = Properties.Resources.lockg;
                        }

                        break;
                    case FenriNia.FenriNia.EventTypes.EVENT_TEMPERATURE:
                        if (isStatusTriggering(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxST.BackgroundImage = Properties.Resources.temper_red1;
                        }
                        else if (isStatusTriggered(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxST.BackgroundImage = Properties.Resources.temper_light1;
                        }
                        else
                        {
                            pictureBoxST.BackgroundImage = Properties.Resources.temper_green1;
                        }

                        break;
                    case FenriNia.FenriNia.EventTypes.EVENT_POWER:
                        if (isStatusTriggering(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxPF.BackgroundImage = Properties.Resources.pf_red1;
                        }
                        else if (isStatusTriggered(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxPF.BackgroundImage = Properties.Resources.pf_light1;
                        }
                        else
                        {
                            pictureBoxPF.BackgroundImage = Properties.Resources.pf_green1;
                        }

                        break;
                    case FenriNia.FenriNia.EventTypes.EVENT_NETWORK_LOSS:
                        if (isStatusTriggering(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxNL.BackgroundImage = Properties.Resources.network_loss_triggering;
                        }
                        else if (isStatusTriggered(m_currentEventMatrix[(int)eventType][0].status) == true)
                        {
                            pictureBoxNL.BackgroundImage = Properties.Resources.network_loss_triggered;
                        }
                        else
                        {
                            pictureBoxNL.BackgroundImage = Properties.Resources.network_loss_off;
                        }

                        break;
                    // HDD and system failure entries, and any type without its own case, are
                    // stored and flagged but change nothing on screen.
                    case FenriNia.FenriNia.EventTypes.EVENT_HDD:
                    case FenriNia.FenriNia.EventTypes.EVENT_SYSTEMFAULE:
                    default:
                        break;
                }
            }
        }

        private void updateInfoTimer_Tick(object sender, EventArgs e)
        {
        }
    }
} 
