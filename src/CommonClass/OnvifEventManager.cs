/*
 * Turns a stream of ONVIF event text from a camera into typed events raised through
 * OnEventReceivedEvent. At construction it reads every .ini file in the Event_drivers folder under
 * the startup path into a dictionary of per-model rules: topic, trigger text, clear text,
 * auto-clear seconds and source marker. UpdateCurrentDriverInfo must then choose one of these
 * rules for the camera's manufacturer and model, and until it does, InsertOnvifEventMsg ignores
 * all input. Incoming text builds up in a buffer, and the buffer is matched against the chosen
 * rules each time a chunk that is exactly "\r\n" arrives. For events that have no clear text, a
 * timer for each event type raises the Normal status after the configured delay.
 */
using System;
using System.Collections.Generic;
using IniFileNameSpace;
using System.IO;
using FenriNia;
using MelveTix;
using System.Windows.Forms;

using ProjectGlobal;

namespace CommonClass
{
    class OnvifEventManager
    {
        /// <summary>
        /// Subfolder of the startup path that LoadDriver scans for *.ini driver files.
        /// </summary>
        private const string ONVIF_EVENT_FOLDER_NAME = "Event_drivers"; 
        public delegate void EventReceivedEvent(object sender, FenriNia.FenriNia.EventTypes eventType, int src, FenriNia.FenriNia.EventStatus eventStatus);
        public event EventReceivedEvent OnEventReceivedEvent;

        /// <summary>
        /// Parsed rules from one driver file, with arrays indexed by the integer value of
        /// EventTypes; slots for types whose topic is missing stay null or 0.
        /// </summary>
        public class DriverInfo
        {
            public string[] EventString = new string[16];
            public string[] EventTriggerString = new string[16];
            public string[] EventClearString = new string[16];
            public int[] EventAutoClearTimeInSec = new int[16];
            /// <summary>
            /// Only the Alarm and Motion slots are filled, and both come from the alarm section's
            /// source key.
            /// </summary>
            public string [] EventSource  = new string[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_SENSOR];

            /// <summary>
            /// VCA events have a single slot and are reported as Alarm, sharing the Alarm timer.
            /// </summary>
            public string VCAEventString = "";
            public string VCAEventTriggerString = "";
            public string VCAEventClearString = "";
            public int VCAEventAutoClearTimeInSec;
        };
        /// <summary>
        /// Text collected since the last recognised event; it is cleared on a match or once it
        /// reaches 100000 characters.
        /// </summary>
        private string m_msg = "";

        readonly object m_lockLoadDriver = new object();
        /// <summary>
        /// Instance field, so each new manager loads the drivers once, from its own constructor.
        /// </summary>
        bool m_isLoadedDriver = false;
        public Dictionary<String, DriverInfo> m_driverDictionary = new Dictionary<String, DriverInfo>();
        /// <summary>
        /// Null until UpdateCurrentDriverInfo finds a match; while null, incoming text is dropped.
        /// </summary>
        public DriverInfo m_currentDriverInfo;

        /// <summary>
        /// One timer for each event type, indexed like the DriverInfo arrays, so the Elapsed
        /// handler can map a timer back to its type by position.
        /// </summary>
        System.Timers.Timer[] m_autoClearTimerList = new System.Timers.Timer[16];
        private string m_driverFullPath = "";

        public OnvifEventManager(string startupPath)
        {
            for (int i = 0; i < m_autoClearTimerList.Length; ++i)
            {
                m_autoClearTimerList[i] = new System.Timers.Timer();
                // Placeholder interval; TranslateToEvent sets the real delay before each Start.
                m_autoClearTimerList[i].Interval = 60000;
                // One-shot: each trigger restarts the timer and it fires at most once.
                m_autoClearTimerList[i].AutoReset = false;
                m_autoClearTimerList[i].Elapsed += new System.Timers.ElapsedEventHandler(OnvifEventManager_Elapsed);
                m_autoClearTimerList[i].Stop();
            }

            lock (m_lockLoadDriver)
            {
                if (m_isLoadedDriver == false)
                {
                    m_isLoadedDriver = true;
                    this.LoadDriver(startupPath);
                }
            }

        }

        /// <summary>
        /// Runs only while no driver is chosen, so a later call with another camera does nothing
        /// until Reset. Keys are tried in this order: exact "Manufacturer_Model" with spaces
        /// removed, then manufacturer plus the first three model characters, then any key contained
        /// in the exact key, then the manufacturer alone. Example: "Acme", "IPC 112" gives
        /// "Acme_IPC112", then "Acme_IPC".
        /// </summary>
        public void UpdateCurrentDriverInfo(string manufacturer, string model)
        {
            lock (m_lockLoadDriver)
            {
                if (m_currentDriverInfo == null)
                {
                    //系统兼容一下Onvif品牌驱动中可能存在的空格符--2015/3/24
                    string modelFormat = model.Replace(" ", "");
                    string keyFormat = manufacturer.Replace(" ", "") + "_" + modelFormat; //将空格键去掉
                    string keyStr = ""; //将多余部分拿掉
                    if (modelFormat.Length >= 3)
                    {
                        keyStr = manufacturer.Replace(" ", "") + "_" + modelFormat.Substring(0, 3);
                    }
                    if (m_driverDictionary.ContainsKey(keyFormat))
                    {
                        m_currentDriverInfo = m_driverDictionary[keyFormat];
                    }
                    else if (keyStr!="" && m_driverDictionary.ContainsKey(keyStr))
                    {
                        m_currentDriverInfo = m_driverDictionary[keyStr];
                    }
                    else
                    {
                        // The first key found inside the combined name wins; which key that is
                        // when several match depends on dictionary enumeration order.
                        foreach (string kStr in m_driverDictionary.Keys)
                        {
                            int index = keyFormat.IndexOf(kStr);
                            if (index >= 0)
                            {
                                m_currentDriverInfo = m_driverDictionary[kStr]; //多个摄像头的型号前三个是相同的，如型号为IPC-112_1080P的时候，型号读取为IPC
                                return;
                            }
                        }
                        // Last fallback: a driver file named after the manufacturer alone.
                        keyFormat = manufacturer.Replace(" ", ""); ;
                        if (m_driverDictionary.ContainsKey(keyFormat))
                        {
                            m_currentDriverInfo = m_driverDictionary[keyFormat];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A missing folder or any failure in reading is caught and logged, and files not yet read
        /// are skipped.
        /// </summary>
        public void LoadDriver(string startupPath)
        {
            try
            {
                string path = startupPath + Path.DirectorySeparatorChar + ONVIF_EVENT_FOLDER_NAME;
                DirectoryInfo myFolder = new DirectoryInfo(path);
                FileInfo[] files = myFolder.GetFiles("*.ini");
                if (files != null)
                {
                    for (int i = 0; i < files.Length; ++i)
                    {
                        DriverInfo driverInfo = ConvertDriverToDriverInfo(files[i].FullName);
                        if (driverInfo != null)
                        {
                            string fileName = Path.GetFileNameWithoutExtension(files[i].FullName);
                            // The file name without extension is the lookup key; a repeated name
                            // replaces the earlier entry.
                            if (m_driverDictionary.ContainsKey(fileName))
                            {
                                m_driverDictionary[fileName] = driverInfo;
                            }
                            else
                            {
                                m_driverDictionary.Add(fileName, driverInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

        }

        /// <summary>
        /// Never returns null. A section whose topic is empty is skipped entirely, so its
        /// EventString slot stays null and TranslateToEvent passes over that type.
        /// </summary>
        private DriverInfo ConvertDriverToDriverInfo(string driverFullPath)
        {
            // Holds only the most recently parsed path.
            m_driverFullPath = driverFullPath;
            DriverInfo driverInfo = new DriverInfo();

            IniFile iniFile = new IniFile(driverFullPath);

            int keyLength = 0;

            string value;
            //alarm_trigger
            value = iniFile.IniFileGetItem("alarm", "topic", ref keyLength);
            if (value != "")
            {
                driverInfo.EventString[(int)FenriNia.FenriNia.EventTypes.Alarm] = value;

                value = iniFile.IniFileGetItem("alarm", "data_on", ref keyLength);
                driverInfo.EventTriggerString[(int)FenriNia.FenriNia.EventTypes.Alarm] = value;

                value = iniFile.IniFileGetItem("alarm", "data_off", ref keyLength);
                driverInfo.EventClearString[(int)FenriNia.FenriNia.EventTypes.Alarm] = value;

                value = iniFile.IniFileGetItem("alarm", "off_time", ref keyLength);
                // A missing or non-numeric off_time leaves 0, which turns off the auto-clear timer
                // for that type.
                int offTime = 0;
                if (Int32.TryParse(value, out offTime))
                {
                    driverInfo.EventAutoClearTimeInSec[(int)FenriNia.FenriNia.EventTypes.Alarm] = offTime;
                }

                value = iniFile.IniFileGetItem("alarm", "source", ref keyLength);
                driverInfo.EventSource[(int)FenriNia.FenriNia.EventTypes.Alarm] = value;
            }

            //motion_trigger
            value = iniFile.IniFileGetItem("motion", "topic", ref keyLength);
            if (value != "")
            {
                driverInfo.EventString[(int)FenriNia.FenriNia.EventTypes.Motion] = value;

                value = iniFile.IniFileGetItem("motion", "data_on", ref keyLength);
                driverInfo.EventTriggerString[(int)FenriNia.FenriNia.EventTypes.Motion] = value;

                value = iniFile.IniFileGetItem("motion", "data_off", ref keyLength);
                driverInfo.EventClearString[(int)FenriNia.FenriNia.EventTypes.Motion] = value;

                value = iniFile.IniFileGetItem("motion", "off_time", ref keyLength);
                int offTime = 0;
                if (Int32.TryParse(value, out offTime))
                {
                    driverInfo.EventAutoClearTimeInSec[(int)FenriNia.FenriNia.EventTypes.Motion] = offTime;
                }
                value = iniFile.IniFileGetItem("alarm", "source", ref keyLength);
                driverInfo.EventSource[(int)FenriNia.FenriNia.EventTypes.Motion] = value;
            }

            //vca etc
            value = iniFile.IniFileGetItem("vca_alarm", "topic", ref keyLength);
            if (value != "")
            {
                driverInfo.VCAEventString = value;

                value = iniFile.IniFileGetItem("vca_alarm", "data_on", ref keyLength);
                driverInfo.VCAEventTriggerString = value;

                value = iniFile.IniFileGetItem("vca_alarm", "data_off", ref keyLength);
                driverInfo.VCAEventClearString = value;

                value = iniFile.IniFileGetItem("vca_alarm", "off_time", ref keyLength);
                int offTime = 0;
                if (Int32.TryParse(value, out offTime))
                {
                    driverInfo.VCAEventAutoClearTimeInSec = offTime;
                }
            }

            // Keys that are absent read as "", which never counts as a match in TranslateToEvent
            // because IndexOf of "" returns 0 and matches must be above 0.
            return driverInfo;
        }
        /// <summary>
        /// Only a chunk that is exactly "\r\n" triggers matching, so a full line must be in the
        /// buffer first. When a line matches nothing, the buffer keeps growing until the
        /// 100000-character cap empties it.
        /// </summary>
        public void InsertOnvifEventMsg(string text)
        {
            if (m_currentDriverInfo != null)
            {
                m_msg += text;
                if (m_msg.Length >= 100000)
                {
                    m_msg = "";
                }
                FenriNia.FenriNia.EventTypes eventType = FenriNia.FenriNia.EventTypes.Alarm;
                int src = 0;
                FenriNia.FenriNia.EventStatus eventStatus = FenriNia.FenriNia.EventStatus.Normal;
                if (text == "\r\n")
                {                    
                    if (TranslateToEvent(ref eventType, ref src, ref eventStatus))
                    {
                        // Emptying the buffer after a recognised event keeps the same text from
                        // being reported again on the next line break.
                        m_msg = "";
                        if (OnEventReceivedEvent != null)
                        {
                            OnEventReceivedEvent(this, eventType, src, eventStatus);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks the Alarm topic first, then Motion, then VCA, and stops at the first topic found.
        /// For that topic, trigger text is tested before clear text, so a buffer holding both
        /// reports Triggering. Returns true only when trigger or clear text matched. A match at
        /// position 0 of the buffer is not counted.
        /// </summary>
        private bool TranslateToEvent(ref FenriNia.FenriNia.EventTypes eventType, ref int src, ref FenriNia.FenriNia.EventStatus eventStatus)
        {
            bool isEvent = false;
            if (m_currentDriverInfo.EventString[(int)FenriNia.FenriNia.EventTypes.Alarm] != null && m_msg.IndexOf(m_currentDriverInfo.EventString[(int)FenriNia.FenriNia.EventTypes.Alarm]) > 0)
            {
                //src 进行处理
                try
                {
                    // A null source throws here; the empty catch then leaves src at its incoming
                    // value of 0.
                    if (m_msg.IndexOf(m_currentDriverInfo.EventSource[(int)FenriNia.FenriNia.EventTypes.Alarm]) > 0)
                    {
                        // Takes two characters starting at the last character of the source
                        // marker. Example: marker "Token=0" and buffer text "Token=03" give "03",
                        // which parses to 3, so src becomes 2.
                        string temp = m_msg.Substring(m_msg.IndexOf(m_currentDriverInfo.EventSource[(int)FenriNia.FenriNia.EventTypes.Alarm]) + m_currentDriverInfo.EventSource[(int)FenriNia.FenriNia.EventTypes.Alarm].Length - 1, 2);
                        int index = 0;
                        if (Int32.TryParse(temp, out index))
                        {
                            src = index - 1; //因为第一个是"0"
                        }
                        else
                        {
                            src = 0;
                        }
                    }
                }
                catch
                {
                }
                eventType = FenriNia.FenriNia.EventTypes.Alarm;
                if (m_msg.IndexOf(m_currentDriverInfo.EventTriggerString[(int)FenriNia.FenriNia.EventTypes.Alarm]) > 0)
                {
                    isEvent = true;
                    eventStatus = FenriNia.FenriNia.EventStatus.Triggering;
                    // Auto-clear is armed only when the driver has no clear text and a non-zero
                    // off_time; Stop then Start restarts the countdown on every new trigger.
                    if (m_currentDriverInfo.EventClearString[(int)FenriNia.FenriNia.EventTypes.Alarm] == "" && m_currentDriverInfo.EventAutoClearTimeInSec[(int)FenriNia.FenriNia.EventTypes.Alarm] != 0)
                    {
                        // The driver gives seconds and Timer.Interval takes milliseconds, so 30
                        // becomes 30000.
                        m_autoClearTimerList[(int)eventType].Interval = m_currentDriverInfo.EventAutoClearTimeInSec[(int)FenriNia.FenriNia.EventTypes.Alarm] * 1000;
                        m_autoClearTimerList[(int)eventType].Stop();
                        m_autoClearTimerList[(int)eventType].Start();
                    }
                }
                else if (m_msg.IndexOf(m_currentDriverInfo.EventClearString[(int)FenriNia.FenriNia.EventTypes.Alarm]) > 0)
                {
                    isEvent = true;
                    eventStatus = FenriNia.FenriNia.EventStatus.Normal;
                    m_autoClearTimerList[(int)eventType].Stop ();
                }
            }
            else if (m_currentDriverInfo.EventString[(int)FenriNia.FenriNia.EventTypes.Motion] != null && m_msg.IndexOf(m_currentDriverInfo.EventString[(int)FenriNia.FenriNia.EventTypes.Motion]) > 0)
            {
                // Motion events always report source 0.
                src = 0;
                eventType = FenriNia.FenriNia.EventTypes.Motion;
                if (m_msg.IndexOf(m_currentDriverInfo.EventTriggerString[(int)FenriNia.FenriNia.EventTypes.Motion]) > 0)
                {
                    isEvent = true;
                    eventStatus = FenriNia.FenriNia.EventStatus.Triggering;
                    if (m_currentDriverInfo.EventClearString[(int)FenriNia.FenriNia.EventTypes.Motion] == "" && m_currentDriverInfo.EventAutoClearTimeInSec[(int)FenriNia.FenriNia.EventTypes.Motion] != 0)
                    {
                        m_autoClearTimerList[(int)eventType].Interval = m_currentDriverInfo.EventAutoClearTimeInSec[(int)FenriNia.FenriNia.EventTypes.Motion] * 1000;
                        m_autoClearTimerList[(int)eventType].Stop();
                        m_autoClearTimerList[(int)eventType].Start();
                    }
                }
                else if (m_msg.IndexOf(m_currentDriverInfo.EventClearString[(int)FenriNia.FenriNia.EventTypes.Motion]) > 0)
                {
                    isEvent = true;
                    eventStatus = FenriNia.FenriNia.EventStatus.Normal;
                    m_autoClearTimerList[(int)eventType].Stop();
                }
            }
            else if (m_msg.IndexOf(m_currentDriverInfo.VCAEventString) > 0)
            {
                // The VCA branch does not set src, so the value passed in by InsertOnvifEventMsg,
                // 0, is reported.
                eventType = FenriNia.FenriNia.EventTypes.Alarm;
                if (m_msg.IndexOf(m_currentDriverInfo.VCAEventTriggerString) > 0)
                {
                    isEvent = true;
                    eventStatus = FenriNia.FenriNia.EventStatus.Triggering;
                    if (m_currentDriverInfo.VCAEventClearString == "" && m_currentDriverInfo.VCAEventAutoClearTimeInSec != 0)
                    {
                        m_autoClearTimerList[(int)eventType].Interval = m_currentDriverInfo.VCAEventAutoClearTimeInSec * 1000;
                        m_autoClearTimerList[(int)eventType].Stop();
                        m_autoClearTimerList[(int)eventType].Start();
                    }
                }
                else if (m_msg.IndexOf(m_currentDriverInfo.VCAEventClearString) > 0)
                {
                    isEvent = true;
                    eventStatus = FenriNia.FenriNia.EventStatus.Normal;
                    m_autoClearTimerList[(int)eventType].Stop();
                }
            }

            return isEvent;
        }

        /// <summary>
        /// Raised on a System.Timers thread pool thread, so subscribers are called off the thread
        /// that feeds text in.
        /// </summary>
        private void OnvifEventManager_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            System.Timers.Timer timer = (System.Timers.Timer)sender;
            timer.Stop();
            // The timer's index in the list is cast back to EventTypes to find which event to
            // clear.
            for (int i = 0; i < m_autoClearTimerList.Length; ++i)
            {
                if (m_autoClearTimerList[i] == timer)
                {
                    if (OnEventReceivedEvent != null)
                    {
                        // A cleared event always reports source 0, whatever source was reported
                        // when it triggered.
                        OnEventReceivedEvent(this, (FenriNia.FenriNia.EventTypes)i, 0, FenriNia.FenriNia.EventStatus.Normal);
                    }
                    break;
                }
            }
        }

        private void Reset()
        {
            for( int i = 0; i < m_autoClearTimerList.Length; ++i)
            {
                if(m_autoClearTimerList[i]!= null)
                {
                    m_autoClearTimerList[i].Stop();
                }
            }
            m_msg = "";
            // Clearing the driver lets the next UpdateCurrentDriverInfo call choose again.
            m_currentDriverInfo = null;
        }
        public void Dispose()
        {
            this.Reset();           
            m_driverDictionary.Clear();
            // The dictionary is set to null, so calling UpdateCurrentDriverInfo afterwards would
            // throw.
            m_driverDictionary = null;
            this.OnEventReceivedEvent = null;
        }

    }
}
