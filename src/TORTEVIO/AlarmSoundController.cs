/*
 * Keeps one looping alarm sound shared by several alarm sources, with an on/off flag for each
 * source. Playback starts only when a source raises the alarm while no flag is set. The player is
 * stopped only once a stop request leaves every flag cleared, so one source cannot silence
 * another. Exceptions from either call are logged and not rethrown.
 */
using System;
using CommonClass;
using MelveTix;

namespace TORTEVIO
{
    class AlarmSoundController
    {

        private SoundPlayer m_soundPlayer = new SoundPlayer();
        

        /// <summary>
        /// One flag per AlarmSource member, indexed by (int)source, so adding an enum member grows
        /// the array with it.
        /// </summary>
        private bool[] m_alarmSourceState = new bool[Enum.GetValues(typeof(AlarmSource)).Length];     
        
        public enum AlarmSource 
        {
            GlobalEvent,
            SiteMatrixEvent,
        }
        
        public void PlayAlarmSound(AlarmSource source)
        {
            try
            {
                // If any source is already flagged, the sound is running, so only this source's
                // flag is set and Play is not called again. Example: with GlobalEvent playing,
                // raising SiteMatrixEvent leaves both flags true and one sound playing.
                for (int i = 0; i < m_alarmSourceState.Length; i++)
                {
                    if (m_alarmSourceState[i])
                    {
                        //already play
                        //set the playing source                     
                        this.m_alarmSourceState[(int)source] = true;
                        return;
                    }
                }
                //not playing yet
                //set the playing source
                this.m_alarmSourceState[(int)source] = true;
                //play the alarm
                this.m_soundPlayer.Play(System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Alarm.wav", m_soundPlayer.SND_ASYNC | m_soundPlayer.SND_LOOP);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this,ex);
            }
        }

        public void StopAlarmSound(AlarmSource source)
        {
            try
            {
                bool isAlreadyNoPlaying = true;
                for (int i = 0; i < m_alarmSourceState.Length; i++)
                {
                    if (m_alarmSourceState[i])
                    {
                        isAlreadyNoPlaying = false;
                    }
                }
                // Nothing was flagged, so there is no sound to stop; the flag is cleared and the
                // player is left alone.
                if (isAlreadyNoPlaying)
                {
                    //always no play
                    this.m_alarmSourceState[(int)source] = false;
                    return;
                }
                else
                {
                    //stop playing this one
                    this.m_alarmSourceState[(int)source] = false;
                    bool allNoPlay = true;
                    for (int i = 0; i < m_alarmSourceState.Length; i++)
                    {
                        if (m_alarmSourceState[i])
                        {
                            allNoPlay = false;
                        }
                    }
                    // Continuing the example, stopping GlobalEvent leaves SiteMatrixEvent flagged,
                    // and the sound keeps looping until that source stops too.
                    if (allNoPlay)
                    {
                        this.m_soundPlayer.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this,ex);
            }
        }

    }
}
