/*
 * Shows recording schedules in a weekly graph hosted by this user control. It accepts either
 * comma-separated schedule strings or NXRSchSettings objects, turns them into an ArrayList of
 * Schedule entries, and passes that list to the graph's SetSchedule. The constructor subscribes to
 * the graph's selection and drop events and raises them again through this control's own events,
 * with this control as sender, so subscribers never deal with the inner graph. Those events keep
 * their handler lists in private delegate fields that are updated by lock-free compare-and-swap
 * loops. Two static helpers translate between the schedule data's day numbers, 0 to 6 starting at
 * Saturday, and the graph's WEEKDAY values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using GarraRex.Objects;
using System.Drawing;
using LangTranslationLib;

namespace CommonClass
{
    public partial class NXRSchRecordingTemplateCtrl : UserControl
    {
        /// <summary>
        /// Same arguments as the graph's own drop event, so the handler below can pass weekDay and
        /// both times on unchanged.
        /// </summary>
        public delegate void MouseDropOnWeekDayEvent(object sender,
            WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekDay, DateTime startDateTime, DateTime endDateTime);
        /// <summary>
        /// Holds every subscriber of OnMouseDropOnWeekDayEvent. It is changed only through the
        /// accessors below and is null when nobody is subscribed.
        /// </summary>
        private MouseDropOnWeekDayEvent mouseDropOnWeekDayHandler;
        [Browsable(true)]
        public event MouseDropOnWeekDayEvent OnMouseDropOnWeekDayEvent
        {
            // Reads the current list and builds a combined one, then stores it only if the field
            // still holds the list that was read. If another thread replaced the list in the
            // meantime, CompareExchange returns the newer list and the loop retries with it, so no
            // concurrent subscription is lost.
            add
            {
                MouseDropOnWeekDayEvent currentHandler = this.mouseDropOnWeekDayHandler;
                MouseDropOnWeekDayEvent expectedHandler;
                do
                {
                    expectedHandler = currentHandler;
                    MouseDropOnWeekDayEvent updatedHandler = (MouseDropOnWeekDayEvent)Delegate.Combine(expectedHandler, value);
                    currentHandler = Interlocked.CompareExchange<MouseDropOnWeekDayEvent>(ref this.mouseDropOnWeekDayHandler, updatedHandler, expectedHandler);
                }
                while ((object)currentHandler != (object)expectedHandler);
            }
            // Same retry loop as add, using Delegate.Remove. Removing a handler that is not in the
            // list leaves the list unchanged.
            remove
            {
                MouseDropOnWeekDayEvent currentHandler = this.mouseDropOnWeekDayHandler;
                MouseDropOnWeekDayEvent expectedHandler;
                do
                {
                    expectedHandler = currentHandler;
                    MouseDropOnWeekDayEvent updatedHandler = (MouseDropOnWeekDayEvent)Delegate.Remove(expectedHandler, value);
                    currentHandler = Interlocked.CompareExchange<MouseDropOnWeekDayEvent>(ref this.mouseDropOnWeekDayHandler, updatedHandler, expectedHandler);
                }
                while ((object)currentHandler != (object)expectedHandler);
            }
        }

        public NXRSchRecordingTemplateCtrl()
        {
            // Must run before the subscriptions below, because weeklyScheduleGraphCtrl is created
            // here and would still be null otherwise.
            InitializeComponent();
            this.weeklyScheduleGraphCtrl.OnScheduleIsSelectedEvent += new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.ScheduleIsSelectedEvent(this.weeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent);
            this.weeklyScheduleGraphCtrl.OnMouseDropOnWeekDayEvent += new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.MouseDropOnWeekDayEvent(this.weeklyScheduleGraphCtrl_OnMouseDropOnWeekDayEvent);
            // Passes MINUTE_PER_UNIT, the same unit that ConvertNXRScheduleToWeeklySchedule uses
            // to turn slot numbers into minutes.
            this.weeklyScheduleGraphCtrl.SetMouseDragDropEnabled(true, true, NXRSettingsManager.MINUTE_PER_UNIT);
            this.weeklyScheduleGraphCtrl.SetSelectionEnabled(true);
        }

        /// <summary>
        /// Maps any code onto a fixed 24-colour palette by taking the remainder. For example, 25 %
        /// 24 = 1 gives Orange and 24 gives Red. A negative code gives a negative remainder and
        /// therefore an index outside the array.
        /// </summary>
        private Color AssignColor(int colorCode)
        {
            Color[] colorArray = new Color[]
			{
				System.Drawing.Color.Red,
				System.Drawing.Color.Orange,
				System.Drawing.Color.Yellow,
				System.Drawing.Color.Green,
				System.Drawing.Color.Blue,
				System.Drawing.Color.BlueViolet,
				System.Drawing.Color.Violet,
				System.Drawing.Color.Brown,
				System.Drawing.Color.Coral,
				System.Drawing.Color.Cyan,
				System.Drawing.Color.DarkOrange,
				System.Drawing.Color.DeepPink,
				System.Drawing.Color.Pink,
				System.Drawing.Color.RoyalBlue,
				System.Drawing.Color.OrangeRed,
				System.Drawing.Color.LightCyan,
				System.Drawing.Color.LawnGreen,
				System.Drawing.Color.IndianRed,
				System.Drawing.Color.GreenYellow,
				System.Drawing.Color.Gold,
				System.Drawing.Color.Firebrick,
				System.Drawing.Color.SaddleBrown,
				System.Drawing.Color.Salmon,
				System.Drawing.Color.Teal
			};
            return colorArray[colorCode % colorArray.Length];
        }

        public delegate void ScheduleIsSelectedEvent(object sender, bool isDoubleClicked, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule selectedSchedule);

        /// <summary>
        /// Subscriber list for OnScheduleIsSelectedEvent, kept with the same compare-and-swap
        /// pattern as mouseDropOnWeekDayHandler.
        /// </summary>
        private ScheduleIsSelectedEvent scheduleIsSelectedHandler;
        [Browsable(true)]
        public event ScheduleIsSelectedEvent OnScheduleIsSelectedEvent
        {
            // Retries until CompareExchange confirms that no other thread changed the list between
            // the read and the write.
            add
            {
                ScheduleIsSelectedEvent currentHandler = this.scheduleIsSelectedHandler;
                ScheduleIsSelectedEvent expectedHandler;
                do
                {
                    expectedHandler = currentHandler;
                    ScheduleIsSelectedEvent updatedHandler = (ScheduleIsSelectedEvent)Delegate.Combine(expectedHandler, value);
                    currentHandler = Interlocked.CompareExchange<ScheduleIsSelectedEvent>(ref this.scheduleIsSelectedHandler, updatedHandler, expectedHandler);
                } while ((object)currentHandler != (object)expectedHandler);
            }
            remove
            {
                ScheduleIsSelectedEvent currentHandler = this.scheduleIsSelectedHandler;
                ScheduleIsSelectedEvent expectedHandler;
                do
                {
                    expectedHandler = currentHandler;
                    ScheduleIsSelectedEvent updatedHandler = (ScheduleIsSelectedEvent)Delegate.Remove(expectedHandler, value);
                    currentHandler = Interlocked.CompareExchange<ScheduleIsSelectedEvent>(ref this.scheduleIsSelectedHandler, updatedHandler, expectedHandler);
                } while ((object)currentHandler != (object)expectedHandler);
            }
        }

        /// <summary>
        /// Passes the graph's selection on, replacing the sender with this control while
        /// isDoubleClicked and the Schedule object pass through unchanged.
        /// </summary>
        private void weeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent(object sender, bool isDoubleClicked, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule selectedSchedule)
        {
            if (this.scheduleIsSelectedHandler != null)
            {
                this.scheduleIsSelectedHandler(this, isDoubleClicked, selectedSchedule);
            }
        }

        /// <summary>
        /// Passes a drop on the graph on to this control's subscribers, again with this control as
        /// sender.
        /// </summary>
        private void weeklyScheduleGraphCtrl_OnMouseDropOnWeekDayEvent(object sender, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekDay, DateTime startDateTime, DateTime endDateTime)
        {
            if (this.mouseDropOnWeekDayHandler != null)
            {
                this.mouseDropOnWeekDayHandler(this, weekDay, startDateTime, endDateTime);
            }
        }

        public void SetNXRSchedule(List<string> nxrSchedules)
        {
            // Strings must be converted first, because the graph takes Schedule entries.
            ArrayList weeklySchedules = ConvertNXRScheduleToWeeklySchedule(nxrSchedules);

            this.weeklyScheduleGraphCtrl.SetSchedule(weeklySchedules);

        }

        public void SetNXRSchedule(ArrayList nxrSchedules)
        {
            // The list is handed over as it is, with no conversion, so it must already hold
            // whatever the graph's SetSchedule accepts.
            this.weeklyScheduleGraphCtrl.SetSchedule(nxrSchedules);

        }

        public void SetNXRSchedule(List<NXRSettingsManager.NXRSchSettings> nxrSchSettingsList)
        {
            this.weeklyScheduleGraphCtrl.SetSchedule(ConvertNXRSettingsToWeeklySchedule(nxrSchSettingsList));
            return;
        }

        /// <summary>
        /// Creates one Schedule per setting per weekday it lists. All entries from the same setting
        /// share id i, so a setting on Monday and Wednesday yields two entries, both with id 0. A
        /// setting with an empty WeekdayList adds nothing.
        /// </summary>
        private ArrayList ConvertNXRSettingsToWeeklySchedule(List<NXRSettingsManager.NXRSchSettings> nxrSchSettingsList)
        {
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < nxrSchSettingsList.Count; i++)
            {
                NXRSettingsManager.NXRSchSettings nXRSchSettings = nxrSchSettingsList[i];
                for (int j = 0; j < nXRSchSettings.WeekdayList.Count; j++)
                {
                    // Yellow stays only when Normal, Motion and Event are all false. Normal alone
                    // gives red, Motion or Event without Normal gives lime, and Normal together
                    // with either gives blue.
                    Color col = Color.Yellow;
                    string toolTipInfo = LangTranslator.Translate("Schedule type:") + " ";

                    // The number is 1-based and the times show only hours and minutes, so the
                    // first setting might read "Schedule 1: 08:00 - 17:00".
                    string toolTipInfoText = LangTranslator.Translate("Schedule") + " " + (i + 1).ToString() + ": " + nXRSchSettings.StartDateTime.ToString("HH:mm") + " - " + nXRSchSettings.EndDateTime.ToString("HH:mm");
                    // Puts a comma before every type after the first. Normal with Event, for
                    // example, yields "Schedule type: Normal, All events".
                    bool bFirst = true;
                    if (nXRSchSettings.ScheduleType.Normal == true && nXRSchSettings.ScheduleType.Motion == false && nXRSchSettings.ScheduleType.Event == false)
                    {
                        col = Color.Red;
                    }
                    else if ((nXRSchSettings.ScheduleType.Normal == false) && (nXRSchSettings.ScheduleType.Motion == true || nXRSchSettings.ScheduleType.Event == true))
                    {
                        col = Color.Lime;
                    }
                    else
                        if ((nXRSchSettings.ScheduleType.Normal == true) && (nXRSchSettings.ScheduleType.Motion == true || nXRSchSettings.ScheduleType.Event == true))
                        {
                            col = Color.Blue;
                        }

                    if (nXRSchSettings.ScheduleType.Normal == true)
                    {
                        if (bFirst == false)
                        {
                            toolTipInfo += ", ";
                        }

                        bFirst = false;

                        toolTipInfo += LangTranslator.Translate("Normal");
                    }
                    if (nXRSchSettings.ScheduleType.Motion == true)
                    {
                        if (bFirst == false)
                        {
                            toolTipInfo += ", ";
                        }

                        bFirst = false;

                        toolTipInfo += LangTranslator.Translate("Motion event");
                    }
                    if (nXRSchSettings.ScheduleType.Event == true)
                    {
                        if (bFirst == false)
                        {
                            toolTipInfo += ", ";
                        }

                        bFirst = false;

                        toolTipInfo += LangTranslator.Translate("All events");
                    }
                    toolTipInfo += "\n";

                    // Full is written out as "QHD/Full". Every other resolution shows its enum
                    // name.
                    if (nXRSchSettings.RecResolution == NXRRecordingResolution.Full)
                    {
                        toolTipInfo += LangTranslator.Translate("Recording size:") + " QHD/Full";
                    }
                    else
                    {
                        toolTipInfo += LangTranslator.Translate("Recording size:") + " " + nXRSchSettings.RecResolution.ToString();
                    }
                    toolTipInfo += "\n";

                    // Shows a frame rate only for schedules that include Normal recording. Auto is
                    // shown by name, and any other value as its underlying number followed by "
                    // FPS".
                    if (nXRSchSettings.ScheduleType.Normal == true)
                    {
                        if (nXRSchSettings.RecFrameRate == NXRRecordingFrameRate.Auto)
                        {
                            toolTipInfo += LangTranslator.Translate("Frame rate:") + " Auto";
                        }
                        else
                        {
                            toolTipInfo += LangTranslator.Translate("Frame rate:") + " " + (int)nXRSchSettings.RecFrameRate + " FPS";
                        }
                    }
                    else
                    {
                        toolTipInfo += LangTranslator.Translate("Frame rate:") + " " + LangTranslator.Translate("Change on events");
                    }
                    WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule schedule = new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule(i, nXRSchSettings.WeekdayList[j], nXRSchSettings.StartDateTime, nXRSchSettings.EndDateTime, col, toolTipInfoText, toolTipInfo, false);
                    arrayList.Add(schedule);
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Each string is split on commas: fields[0] is the start slot, fields[1] the end slot,
        /// fields[3] the frame rate code and fields[4] the schedule type flags, while fields[2] is
        /// not read. Fewer than five fields makes the indexing throw, and a non-integer field makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private ArrayList ConvertNXRScheduleToWeeklySchedule(List<string> schedules)
        {
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < schedules.Count; i++)
            {
                string scheduleText = schedules[i];
                string[] fields = scheduleText.Split(new char[]
				{
					','
				});
                int index = i + 1;
                // The fixed date only carries the time of day; only the added minutes differ
                // between entries.
                DateTime startTime = new DateTime(2000, 1, 1, 0, 0, 0);
                DateTime endTime = new DateTime(2000, 1, 1, 0, 0, 0);
                // Slots per day are MINUTE_PER_DAY / MINUTE_PER_UNIT. With 30-minute units that is
                // 48, so a start slot of 50 gives 50 % 48 = 2, which is 60 minutes, or 01:00.
                startTime = startTime.AddMinutes((Convert.ToInt32(fields[0]) % (NXRSettingsManager.MINUTE_PER_DAY / NXRSettingsManager.MINUTE_PER_UNIT)) * NXRSettingsManager.MINUTE_PER_UNIT);
                // The +1 makes the end slot inclusive. With 48 slots, end slot 57 becomes 58 % 48
                // = 10, which is 05:00, and the last slot of a day, 47, wraps to 00:00.
                endTime = endTime.AddMinutes(((Convert.ToInt32(fields[1]) + 1) % (NXRSettingsManager.MINUTE_PER_DAY / NXRSettingsManager.MINUTE_PER_UNIT)) * NXRSettingsManager.MINUTE_PER_UNIT);
                // The day comes from the end slot rather than the start slot. Slot 57 / 48 = 1
                // maps to SUN.
                WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekday = (NXRSchRecordingTemplateCtrl.ConvertNXRScheduleWeekDayToWeeklyScheduleWeekDay(Convert.ToInt32(fields[1]) / (NXRSettingsManager.MINUTE_PER_DAY / NXRSettingsManager.MINUTE_PER_UNIT)));
                NXRSettingsManager.ScheduleTypes scheduleType = new NXRSettingsManager.ScheduleTypes(Convert.ToInt32(fields[4]));

                // Each later flag overrides the colour set before it, so Event gives yellow even
                // when combined with the others, Motion without Event gives lime, Normal alone
                // gives blue, and no flag leaves yellow.
                Color col = Color.Yellow;
                string stToolTipInfo = "";
                string stToolTipInfoText = "Schedule " + (index + 1).ToString() + ": " + startTime.ToString("HH:mm") + " - " + endTime.ToString("HH:mm");
                bool bFirst = true;
                if (scheduleType.Normal == true)
                {
                    if (bFirst == false)
                    {
                        stToolTipInfo += ",";
                    }
                    bFirst = false;
                    col = Color.Blue;
                    stToolTipInfo += "Normal";
                }
                if (scheduleType.Motion == true)
                {
                    if (bFirst == false)
                    {
                        stToolTipInfo += ",";
                    }
                    bFirst = false;
                    col = Color.Lime;
                    stToolTipInfo += "Motion event";
                }
                if (scheduleType.Event == true)
                {
                    if (bFirst == false)
                    {
                        stToolTipInfo += ",";
                    }
                    bFirst = false;
                    col = Color.Yellow;
                    stToolTipInfo += "All events";
                }

                // The cast does not check the range, and an undefined value's ToString prints just
                // its number.
                NXRRecordingFrameRate frameRate = (NXRRecordingFrameRate)Convert.ToInt32(fields[3]);
                stToolTipInfo += "\n";
                stToolTipInfo += frameRate.ToString();

                WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule schedule = new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule(index, weekday, startTime, endTime, col, stToolTipInfoText, stToolTipInfo, false);
                arrayList.Add(schedule);
            }
            return arrayList;
        }

        /// <summary>
        /// Day numbers start at Saturday: 0 is SAT and 6 is FRI. Any value outside 0 to 6 falls
        /// back to SUN.
        /// </summary>
        public static WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY ConvertNXRScheduleWeekDayToWeeklyScheduleWeekDay(int weekday)
        {
            switch (weekday)
            {
                case 0:
                    return WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.SAT;
                case 1:
                    return WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.SUN;
                case 2:
                    return WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.MON;
                case 3:
                    return WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.TUE;
                case 4:
                    return WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.WED;
                case 5:
                    return WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.THU;
                case 6:
                    return WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.FRI;
            }
            return WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.SUN;
        }



        /// <summary>
        /// Inverse of the converter above, so values from 0 to 6 make the round trip unchanged. A
        /// WEEKDAY not listed here returns 1, which is the code for SUN.
        /// </summary>
        public static int ConvertWeeklyScheduleWeekDayToNXRScheduleWeekDay(WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekday)
        {
            switch (weekday)
            {
                case WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.SAT:
                    return 0;
                case WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.SUN:
                    return 1;
                case WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.MON:
                    return 2;
                case WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.TUE:
                    return 3;
                case WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.WED:
                    return 4;
                case WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.THU:
                    return 5;
                case WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.FRI:
                    return 6;
            }
            return 1;
        }

        public void UpdateSchedule()
        {
            // Passes the refresh straight to the hosted graph.
            this.weeklyScheduleGraphCtrl.UpdateSchedule();
        }
    }

}
