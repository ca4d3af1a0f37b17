using System;
using System.Windows.Forms;
using LangTranslationLib;

namespace AudioCtrl
{
    public partial class AudioCtrlEx : UserControl
    {
        /// <summary>
        /// Defines the <see cref="UnitType" />.
        /// </summary>
        public enum UnitType
        {
            /// <summary>
            /// Defines the Live.
            /// </summary>
            Live = 0,

            /// <summary>
            /// Defines the Event.
            /// </summary>
            Event = 1,

            /// <summary>
            /// Defines the Dialback.
            /// </summary>
            Dialback = 2
        }

        /// <summary>
        /// The <see cref="SiteAudioSettings" />.
        /// </summary>
        public struct SiteAudioSettings
        {
            /// <summary>
            /// Defines the siteID.
            /// </summary>
            public string siteID;

            /// <summary>
            /// Defines the siteName.
            /// </summary>
            public string siteName;

            /// <summary>
            /// Defines the isSiteAudioEnabled.
            /// </summary>
            public bool isSiteAudioEnabled;

            /// <summary>
            /// Defines the isAudioReceptionEnabled.
            /// </summary>
            public bool isAudioReceptionEnabled;

            /// <summary>
            /// Defines the maxAudioReceptionChannel.
            /// </summary>
            public int maxAudioReceptionChannel;

            /// <summary>
            /// Defines the selectedAudioChannelIndex.
            /// </summary>
            public int selectedAudioChannelIndex;

            /// <summary>
            /// Defines the isAudioReceptionMuted.
            /// </summary>
            public bool isAudioReceptionMuted;

            /// <summary>
            /// Defines the audioReceptionVol.
            /// </summary>
            public int audioReceptionVol;

            /// <summary>
            /// Defines the maxPAChannel.
            /// </summary>
            public int maxPAChannel;

            /// <summary>
            /// Defines the selectedPAChannelIndex.
            /// </summary>
            public int selectedPAChannelIndex;

            /// <summary>
            /// Defines the isPAUsingPreRecordedAudio.
            /// </summary>
            public bool isPAUsingPreRecordedAudio;

            /// <summary>
            /// Defines the hasAudioRight.
            /// </summary>
            public bool hasAudioRight;

            /// <summary>
            /// Defines the isPAEnabled.
            /// </summary>
            public bool isPAEnabled;

            /// <summary>
            /// Defines the isRemotePAEnabled.
            /// </summary>
            public bool isRemotePAEnabled;

            /// <summary>
            /// Defines the selectedWav.
            /// </summary>
            public int selectedWav;

            /// <summary>
            /// Defines the isPAUsingByOthers.
            /// </summary>
            public bool isPAUsingByOthers;

            /// <summary>
            /// Defines the audioReceptionInstalled.
            /// </summary>
            public bool[] audioReceptionInstalled;

            /// <summary>
            /// Defines the audioReceptionInternal.
            /// </summary>
            public bool[] audioReceptionInternal;

            /// <summary>
            /// Defines the audioReceptionExternal.
            /// </summary>
            public bool[] audioReceptionExternal;

            /// <summary>
            /// Defines the paInstalled.
            /// </summary>
            public bool[] paInstalled;

            /// <summary>
            /// Defines the paInternal.
            /// </summary>
            public bool[] paInternal;

            /// <summary>
            /// Defines the paExternal.
            /// </summary>
            public bool[] paExternal;

            /// <summary>
            /// Defines the paQualityHigh.
            /// </summary>
            public bool[] paQualityHigh;

            /// <summary>
            /// Defines the unitType.
            /// </summary>
            public UnitType unitType;

            /// <summary>
            /// Defines the sdkIndex.
            /// </summary>
            public int sdkIndex;
        }

        /// <summary>
        /// Delegate SiteIsSelectedEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        /// <param name="siteAudioSettings">The siteAudioSettings<see cref="SiteAudioSettings"/>.</param>
        public delegate void SiteIsSelectedEvent(object sender, string siteID, SiteAudioSettings siteAudioSettings);

        /// <summary>
        /// Delegate SiteIsNotSelectedEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        /// <param name="siteList">The siteList<see cref="string[]"/>.</param>
        public delegate void SiteIsNotSelectedEvent(object sender, string siteID, string[] siteList);

        /// <summary>
        /// Delegate AddSettingsClickedEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="addClicked">The addClicked<see cref="bool"/>.</param>
        public delegate void AddSettingsClickedEvent(object sender, bool addClicked);

        /// <summary>
        /// Delegate SiteAudioEnabledEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        /// <param name="enable">The enable<see cref="bool"/>.</param>
        public delegate void SiteAudioEnabledEvent(object sender, string siteID, bool enable);

        /// <summary>
        /// Delegate ARChannelChangedEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        /// <param name="channelIndex">The channelIndex<see cref="int"/>.</param>
        public delegate void ARChannelChangedEvent(object sender, string siteID, int channelIndex);

        /// <summary>
        /// Delegate ARMutedChangedEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        /// <param name="isMuted">The isMuted<see cref="bool"/>.</param>
        public delegate void ARMutedChangedEvent(object sender, string siteID, bool isMuted);

        /// <summary>
        /// Delegate ARVolChangedEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        /// <param name="value">The value<see cref="int"/>.</param>
        public delegate void ARVolChangedEvent(object sender, string siteID, int value);

        /// <summary>
        /// Delegate PAEnabledEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        /// <param name="enable">The enable<see cref="bool"/>.</param>
        /// <param name="channelIndex">The channelIndex<see cref="int"/>.</param>
        public delegate void PAEnabledEvent(object sender, string siteID, bool enable, int channelIndex);

        /// <summary>
        /// Delegate PAWavStartEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        /// <param name="channelIndex">The channelIndex<see cref="int"/>.</param>
        /// <param name="wavIndex">The wavIndex<see cref="int"/>.</param>
        public delegate void PAWavStartEvent(object sender, string siteID, int channelIndex, int wavIndex);

        /// <summary>
        /// Delegate PAWavStopEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        public delegate void PAWavStopEvent(object sender, string siteID);

        /// <summary>
        /// Delegate AddWavFileEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="index">The index<see cref="int"/>.</param>
        /// <param name="fileName">The fileName<see cref="string"/>.</param>
        /// <param name="filePath">The filePath<see cref="string"/>.</param>
        public delegate void AddWavFileEvent(object sender, int index, string fileName, string filePath);

        /// <summary>
        /// Delegate RemoveWavFileEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="index">The index<see cref="int"/>.</param>
        public delegate void RemoveWavFileEvent(object sender, int index);

        /// <summary>
        /// Delegate GetAudioReceptionLevelEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        public delegate void GetAudioReceptionLevelEvent(object sender, string siteID);

        /// <summary>
        /// Delegate GetPALevelEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        public delegate void GetPALevelEvent(object sender, string siteID);

        /// <summary>
        /// Delegate NoAudioRightEvent.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="siteID">The siteID<see cref="string"/>.</param>
        public delegate void NoAudioRightEvent(object sender, string siteID);
    }
}
