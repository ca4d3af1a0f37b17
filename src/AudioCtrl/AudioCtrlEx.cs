/*
 * Holds the state of a Windows Forms user control that picks a site from a combo box and shows
 * audio and PA options for it on tabs, with per-channel checkboxes, level bars, a volume track
 * bar, a mute box and a level timer. The constants fix the 4 x 4 grid of 16 checkboxes per audio
 * page. The arrays and flags keep per-site state, but nothing here assigns them. The fifteen
 * public events are how the control hands user actions to its host, and each one does nothing
 * until the host subscribes a handler.
 */
using System.ComponentModel;
using System.Windows.Forms;
using LangTranslationLib;

namespace AudioCtrl
{
    public partial class AudioCtrlEx : UserControl
    {
        // Constants
        private const int DEFAULT_PA_PANEL_HEIGHT = 282;
        /// <summary>
        /// The column and row counts multiply to the channels shown per page: 4 x 4 = 16, which
        /// matches DEFAULT_MAX_AUDIO_CHANNEL_PER_PAGE. Change these together or the grid won't
        /// match the paging.
        /// </summary>
        private const int DEFAULT_NUM_OF_AUDIO_RECEPTION_COL = 4;
        private const int DEFAULT_NUM_OF_AUDIO_RECEPTION_ROW = 4;
        /// <summary>
        /// These two limits are compile-time constants, so every use gets the same value and
        /// changing one needs a rebuild. At 2 and 1 they are far below the 32 numbered checkboxes
        /// of each kind declared below, so they are not the checkbox counts.
        /// </summary>
        private const int DEFAULT_MAX_AUDIO_CHANNEL = 2;
        private const int DEFAULT_MAX_PA_CHANNEL = 1;
        /// <summary>
        /// Listening checkboxes run 1 to 16 on the first audio page and 17 to 32 on the second, so
        /// channel n sits on page (n - 1) / 16. For example, channel 20 is on page 1, the second
        /// page.
        /// </summary>
        private const int DEFAULT_MAX_AUDIO_CHANNEL_PER_PAGE = 16;

        // Local Private Variables
        private int m_siteAudioSettingsIndex;
        /// <summary>
        /// These arrays are declared without an initializer, so they are null until something fills
        /// them. Any code that indexes them must run after they are built.
        /// </summary>
        private CheckBox[] m_checkBoxAudioChList;
        /// <summary>
        /// Both kinds of numbered checkbox run from 1 to 32 (checkBoxAudioCh1 to checkBoxAudioCh32
        /// and checkBoxPACh1 to checkBoxPACh32), but their fields are declared out of number order.
        /// An array built from them should take the number in each name as its position, so that
        /// index n - 1 holds channel n, rather than follow the order below.
        /// </summary>
        private CheckBox[] m_checkBoxPAChList;

        /// <summary>
        /// These flags track the site currently selected in siteListComboBox. They must be
        /// refreshed whenever the selection changes, or they will describe the previous site.
        /// </summary>
        private bool m_isCurrentSiteAudioEnabled;
        /// <summary>
        /// A bool field starts as false, so until a site is chosen and these are set, the current
        /// site reads as having audio and reception disabled.
        /// </summary>
        private bool m_isCurrentSiteAudioReceptionEnabled;

        /// <summary>
        /// Declared without an initializer, so it is null until the control's components are
        /// created.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private ComboBox siteListComboBox;
        private CheckBox checkBoxEnabled;
        private TabControl tabControlMain;
        /// <summary>
        /// The first audio page, which holds channels 1 to 16. tabPageAudio2, declared further
        /// down, holds channels 17 to 32 and has its own level bar, track bar and mute box, each
        /// ending in 2. Code that updates one page's level or volume has to pick the matching set.
        /// </summary>
        private TabPage tabPageAudio;
        private TabPage tabPagePA;
        private TableLayoutPanel tableLayoutPanelAudio;
        /// <summary>
        /// ProgressBar.Value throws ArgumentOutOfRangeException when set outside Minimum to
        /// Maximum, so a level from outside the control should be clamped before it is shown.
        /// </summary>
        private ProgressBar progressBarAudio;
        private TableLayoutPanel tableLayoutPanelAudioTools;
        private CheckBox checkBoxAudioMute;
        private TableLayoutPanel tableLayoutPanelAudioSelection;
        private CheckBox checkBoxAudioCh3;
        private TableLayoutPanel tableLayoutPanelPA;
        /// <summary>
        /// The PA level bar has the same range rule as progressBarAudio: Value must stay within
        /// Minimum and Maximum.
        /// </summary>
        private ProgressBar progressBarPAVol;
        private TableLayoutPanel tableLayoutPanelPAModeSelection;
        private ComboBox comboBoxPAModeSelection;
        private Button btnManagementPAFiles;
        private TableLayoutPanel tableLayoutPanelPASelection;
        /// <summary>
        /// This is a Windows Forms timer, so its Tick runs on the UI thread. Handlers can update
        /// the progress bars directly, but a slow level query will stall the control while it runs.
        /// </summary>
        private Timer audioLevelTimer;
        private CheckBox checkBoxAudioCh4;
        private CheckBox checkBoxAudioCh5;
        private CheckBox checkBoxAudioCh6;
        private CheckBox checkBoxAudioCh1;
        private CheckBox checkBoxAudioCh2;
        private CheckBox checkBoxPACh1;
        private CheckBox checkBoxPACh2;
        private CheckBox checkBoxPACh3;
        private CheckBox checkBoxPACh4;
        private CheckBox checkBoxPACh5;
        private CheckBox checkBoxPACh6;
        private ToolTip toolTipMain;
        /// <summary>
        /// TrackBar.Value also throws outside Minimum to Maximum, so a stored volume restored into
        /// this bar, or into arAudioVolTrackBar2, must fit the bar's range.
        /// </summary>
        private TrackBar arAudioVolTrackBar;
        private Label lblHigh;
        private Label lblLow;
        private CheckBox checkBoxAudioCh7;
        private CheckBox checkBoxAudioCh8;
        private CheckBox checkBoxAudioCh9;
        private CheckBox checkBoxAudioCh12;
        private CheckBox checkBoxAudioCh11;
        private CheckBox checkBoxAudioCh10;
        private CheckBox checkBoxAudioCh13;
        private CheckBox checkBoxAudioCh16;
        private CheckBox checkBoxAudioCh15;
        private CheckBox checkBoxAudioCh14;
        private CheckBox checkBoxPACh9;
        private CheckBox checkBoxPACh8;
        private CheckBox checkBoxPACh11;
        private CheckBox checkBoxPACh10;
        private CheckBox checkBoxPACh7;
        private CheckBox checkBoxPACh13;
        private CheckBox checkBoxPACh12;
        private CheckBox checkBoxPACh15;
        private CheckBox checkBoxPACh14;
        private CheckBox checkBoxPACh16;
        /// <summary>
        /// The controls from here to checkBox67 have generic names with no channel number. Code
        /// that maps checkboxes to channels by name will not find them, unlike the checkBoxAudioChN
        /// and checkBoxPAChN fields.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel4;
        private ProgressBar progressBar2;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label3;
        private CheckBox checkBox18;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel6;
        private CheckBox checkBox19;
        private CheckBox checkBox20;
        private CheckBox checkBox21;
        private CheckBox checkBox22;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private CheckBox checkBox25;
        private CheckBox checkBox26;
        private CheckBox checkBox27;
        private CheckBox checkBox28;
        private CheckBox checkBox29;
        private CheckBox checkBox30;
        private CheckBox checkBox31;
        private CheckBox checkBox32;
        private CheckBox checkBox33;
        private CheckBox checkBox34;
        private TableLayoutPanel tableLayoutPanel1;
        private ProgressBar progressBar1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private CheckBox checkBox1;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        /// <summary>
        /// The second audio page. Channel n is on this page when (n - 1) / 16 is 1, for example
        /// channel 17 gives 16 / 16 = 1.
        /// </summary>
        private TabPage tabPageAudio2;
        private TableLayoutPanel tableLayoutPanel7;
        private ProgressBar progressBarAudio2;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label7;
        private TrackBar arAudioVolTrackBar2;
        private CheckBox checkBoxAudioMute2;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel11;
        /// <summary>
        /// These are audio channels 17 to 32 for tabPageAudio2, declared in scrambled order. For
        /// example, checkBoxAudioCh25 comes first here and holds index 24 in a channel-ordered
        /// array.
        /// </summary>
        private CheckBox checkBoxAudioCh25;
        private CheckBox checkBoxAudioCh28;
        private CheckBox checkBoxAudioCh27;
        private CheckBox checkBoxAudioCh26;
        private CheckBox checkBoxAudioCh29;
        private CheckBox checkBoxAudioCh32;
        private CheckBox checkBoxAudioCh31;
        private CheckBox checkBoxAudioCh30;
        private CheckBox checkBoxAudioCh24;
        private CheckBox checkBoxAudioCh23;
        private CheckBox checkBoxAudioCh20;
        private CheckBox checkBoxAudioCh21;
        private CheckBox checkBoxAudioCh22;
        private CheckBox checkBoxAudioCh17;
        private CheckBox checkBoxAudioCh18;
        private CheckBox checkBoxAudioCh19;
        private CheckBox checkBox35;
        private CheckBox checkBox36;
        private CheckBox checkBox37;
        private CheckBox checkBox38;
        private CheckBox checkBox39;
        private CheckBox checkBox40;
        private CheckBox checkBox41;
        private CheckBox checkBox42;
        private CheckBox checkBox43;
        private CheckBox checkBox44;
        private CheckBox checkBox45;
        private CheckBox checkBox46;
        private CheckBox checkBox47;
        private CheckBox checkBox48;
        private CheckBox checkBox49;
        private CheckBox checkBox50;
        private ProgressBar progressBar3;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label5;
        private CheckBox checkBox51;
        private Label label6;
        private TableLayoutPanel tableLayoutPanel9;
        private CheckBox checkBox52;
        private CheckBox checkBox53;
        private CheckBox checkBox54;
        private CheckBox checkBox55;
        private CheckBox checkBox56;
        private CheckBox checkBox57;
        private CheckBox checkBox58;
        private CheckBox checkBox59;
        private CheckBox checkBox60;
        private CheckBox checkBox61;
        private CheckBox checkBox62;
        private CheckBox checkBox63;
        private CheckBox checkBox64;
        private CheckBox checkBox65;
        private CheckBox checkBox66;
        private CheckBox checkBox67;
        /// <summary>
        /// These are PA channels 17 to 32, also declared out of order. checkBoxPACh30 comes first
        /// and belongs at index 29.
        /// </summary>
        private CheckBox checkBoxPACh30;
        private CheckBox checkBoxPACh29;
        private CheckBox checkBoxPACh32;
        private CheckBox checkBoxPACh31;
        private CheckBox checkBoxPACh28;
        private CheckBox checkBoxPACh25;
        private CheckBox checkBoxPACh24;
        private CheckBox checkBoxPACh26;
        private CheckBox checkBoxPACh27;
        private CheckBox checkBoxPACh21;
        private CheckBox checkBoxPACh20;
        private CheckBox checkBoxPACh22;
        private CheckBox checkBoxPACh23;
        private CheckBox checkBoxPACh19;
        private CheckBox checkBoxPACh18;
        private CheckBox checkBoxPACh17;

        #region "EVENT LISTENERS"
        /// <summary>
        /// An event field stays null until a handler is added, so raising any of these events needs
        /// a null check, such as ?.Invoke. Without it, a host that never subscribed causes a
        /// NullReferenceException.
        /// </summary>
        public event SiteIsSelectedEvent OnSiteIsSelectedEvent;

        public event ARChannelChangedEvent OnARChannelChangedEvent;

        /// <summary>
        /// This pairs with OnSiteIsSelectedEvent. A host that tracks the selected site should
        /// handle both, or it will keep the last site after the selection is cleared.
        /// </summary>
        public event SiteIsNotSelectedEvent OnSiteIsNotSelectedEvent;

        public event ARVolChangedEvent OnARVolChangedEvent;

        /// <summary>
        /// The add and remove WAV file events form a pair. A host that keeps its own file list
        /// should handle both so that its list stays matched to what the control shows.
        /// </summary>
        public event AddWavFileEvent OnAddWavFileEvent;

        public event RemoveWavFileEvent OnRemoveWavFileEvent;

        /// <summary>
        /// The PA start and stop events form a pair. A host that starts playback on one should stop
        /// it on the other, or playback will keep running after the control reports a stop.
        /// </summary>
        public event PAWavStartEvent OnPAWavStartEvent;

        public event PAWavStopEvent OnPAWavStopEvent;

        public event AddSettingsClickedEvent OnAddSettingsClickedEvent;

        /// <summary>
        /// The two level events here and at OnGetPALevelEvent suit the level timer. Raised from its
        /// Tick, their handlers run on the UI thread, so a slow handler freezes the control for
        /// that tick.
        /// </summary>
        public event GetAudioReceptionLevelEvent OnGetAudioReceptionLevelEvent;

        public event PAEnabledEvent OnPAEnabledEvent;

        public event GetPALevelEvent OnGetPALevelEvent;

        public event SiteAudioEnabledEvent OnSiteAudioEnabledEvent;

        public event ARMutedChangedEvent OnARMutedChangedEvent;

        public event NoAudioRightEvent OnNoAudioRightEvent;
        #endregion
    }
}
