/*
 * Holds the state of a Windows Forms user control that adds or edits an ONVIF site: the
 * designer-created controls for connection, video-profile and detail settings, plus fields for the
 * edit mode, the site item, event callbacks, a site list and several flags. Two nested enums name
 * the add/edit modes and the connection stages. Dispose releases the designer's component
 * container and then hands off to the base control.
 */
using System.Windows.Forms;

using System.Collections.Generic;

using CommonClass;
using GarraRex.Objects;

using TalneRo;



namespace SiteManagementCtrl
{
    public partial class OnvifSiteInfoCtrl : UserControl
    {
        /// <summary>
        /// Whether the control adds a new site or edits one that is stored.
        /// </summary>
        public enum Mode
        {
            Add,
            Edit
        }

        /// <summary>
        /// The steps of talking to the ONVIF site, which GUIChangeGUIByConnectStatus shows.
        /// </summary>
        public enum OnvifSiteConnectStatus
        {
            /// <summary>
            /// Disconnected is the first member, so it has value 0 and is what an unassigned field
            /// of this enum type holds.
            /// </summary>
            Disconnected,
            Connecting,
            Connected,
            LoadingConfig,
            Saving
        }

        /// <summary>
        /// Compile-time constant of 10; unlike RTSPPORT, it is the same for every instance and
        /// cannot be changed at run time.
        /// </summary>
        private const int MAX_SITE_IP_HISTORY = 10;

        /// <summary>
        /// Container for non-visual components; Dispose frees it and skips it when it is null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private NumericUpDown nudVideoQuality;
        private Label label1;
        private Label lblVideoQaulity;
        private NumericUpDown nudFrameRate;
        private Label lblVideoFrameRate;
        private Label lblCodecProfile;
        private ComboBox ddlCodecProfile;
        private Label lblVideoCodec;
        private ComboBox ddlVideoCodec;
        private Label lblVideoStream;
        private TabControl tabControlMain;
        private TabPage tabPageBasicInfo;
        private RadioButton rbtnHttp;
        private RadioButton rbtnTcp;
        private Label lblVideoConfig;
        private ComboBox ddlVideoConfig;
        private TextBox textBox_site_name;
        private Label label19;
        private Label lblIP;
        private TabPage tabPageVideoConfig;
        private Panel panelVideoConfig;
        private ComboBox ddlVideoStream;
        private TabPage tabPageDetailInfo;
        private TextBox textBox_remarks;
        private Label label29;
        private TextBox textBox_address_3;
        private TextBox textBox_address_2;
        private Label label7;
        private TextBox textBox_address_1;
        private ErrorProvider errorProvider;
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelConnectionInfo;
        private ErrorProvider errorProviderCheckName;
        private ToolTip toolTip;
        private Panel panelvideoSettings;
        private ComboBox comboBoxVideoConfig;
        private Label label5;
        private ImageList imageListTab;
        private ComboBox comBox_phone_ip;
        private Button buttonConnect;
        private TextBox textBoxPassword;
        private Label labelPassword;
        private TextBox textBoxUserName;
        private Label label9;
        private Label labelRTSPPort;
        private NumericUpDown numericUpDownConnectionPort;
        private Panel panelAutoResolutionMode;
        private RadioButton radioButtonAuto;
        private RadioButton radioButtonFixed;
        private Label labelAutoResolutionMode;
        private RadioButton radioButtonAdvancedOperationMode;
        private RadioButton radioButtonBasicOperationMode;
        private Label lblOperationMode;
        private RadioButton rbnUdp;
        private Label lblAutoPort;
        private Panel panelOperationMode;
        private TextBox textBox_reference_code;
        private Label label4;
        private Button btnOtherInfo;
        private Button btnBasicInfo;
        private Label labelSerialNo;
        private Label labelModel;
        private Label labelManufacturer;
        private Label label2;
        private Label label3;
        private Label label8;
        private Label lblVideoRes;
        private Label label10;
        private Label lblVideoRes2;
        /// <summary>
        /// Controls whose names end in 2 mirror the first video-profile set one for one, with
        /// matching types, so an edit to one set should be checked against the other.
        /// </summary>
        private ComboBox comboBoxVideoConfig2;
        private NumericUpDown nudVideoQuality2;
        private ComboBox ddlVideoStream2;
        private NumericUpDown nudFrameRate2;
        private ComboBox ddlVideoCodec2;
        private ComboBox ddlCodecProfile2;
        private Label label11;
        private Label label6;
        private Label label12;
        private ComboBox ddlVideoConfig2;
        private ProgressBar progressBarProfile2;
        private ProgressBar progressBarProfile1;
        private Label lblModeInfo;
        private RadioButton radioButtonProfile2Udp;
        private RadioButton radioButtonProfile2Tcp;
        private RadioButton radioButtonProfile2Http;
        private RadioButton radioButtonProfile1Udp;
        private RadioButton radioButtonProfile1Tcp;
        private RadioButton radioButtonProfile1Http;
        private Panel panelProfile2CMode;
        private Panel panelProfile1CMode;
        private Button btnOpenAdvSetting;

        /// <summary>
        /// 554 is the standard RTSP port number. As a mutable instance field rather than a const,
        /// each control instance keeps its own copy that can be reassigned.
        /// </summary>
        private int RTSPPORT = 554;

        private OnvifEditFinishedEvent m_onvifEditFinishedEvent;
        private OnvifStatusChangedEvent m_onvifStatusChangedEvent;
        private OnvifGroupChangedEvent m_onvifGroupChangedEvent;

        private OnvifSettingFileSettings m_onvifSettingFileSettings;

        private OnvifSiteItem m_onvifSiteItem;
        /// <summary>
        /// Starts as an empty list rather than null, so it can be enumerated before anything is
        /// added.
        /// </summary>
        private List<SiteObj> m_siteObjList = new List<SiteObj>();
        /// <summary>
        /// Add is the enum's first member (value 0), so this field reads as Add until it is
        /// assigned.
        /// </summary>
        private Mode m_editMode;
        private int m_selectedQualityRange;
        private int m_selectedFrameRateRange;

        /// <summary>
        /// Second-profile counterparts of the quality and frame-rate range fields above, kept in
        /// separate fields so values for the two profiles do not overwrite each other.
        /// </summary>
        private int m_selectedQualityRange2;
        private int m_selectedFrameRateRange2;

        /// <summary>
        /// Explicitly false, which is also the default for bool.
        /// </summary>
        private bool m_isOKbuttonClicked = false;
        private TalneRo.TalneRo m_talneRo;

        private bool m_isNewSite;
        private bool m_isSiteObjChanged;
        private bool m_isSiteNameGenerated;

        private SlinkManager m_slinkManager;

        private bool m_isUpdateVideoConfigGUI;

        private bool m_isMQ;

        private bool m_isNeedToGetAllProfiles = false;

        /// <summary>
        /// Starts at 0, which is also the default for int.
        /// </summary>
        private int m_numOfOnvifCanBeAdded = 0;

        #region Dispose() method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call. When disposing is false,
            // on the finalizer path, managed objects must not be touched. The null check covers a
            // control that never created a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, so the base UserControl releases its own resources on both paths.
            base.Dispose(disposing);
        }
        #endregion

    }
}
