/*
 * Edits the video recording settings of one row in a SureRecDataSet by asking the device through
 * m_talneRo and showing its answers in mostly disabled controls. Connect fills every selection
 * from the row, then starts a chain of asynchronous requests: create device, device info, list of
 * video configurations, then details of the chosen configuration. Each callback sends the next
 * request, and the last one calls GUIUpdate with FinishLoading. A failure at a step switches to
 * CannotLoad, which shows the values read from the row. m_status and the panel's Enabled flag keep
 * list changes made by code from sending new requests. SaveVideoConfig writes any changes back to
 * the row, releases the device and raises OnOnvifEditFinishedEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;
using TalneRo;
using System.Data;
using VV.Recording.sureRECSetting;
using System.Linq;

namespace sureRECSetting
{
  public partial class OnvifVideoConfigCtrl: UserControl
  {
    #region Constructor

    /// <summary>
    /// Starts in Loading so the panel stays disabled until Connect's request chain ends. No handler
    /// can be attached to OnOnvifInfoLoadedEvent yet, so the null check in GUIUpdate skips raising
    /// it here.
    /// </summary>
    public OnvifVideoConfigCtrl()
    {
      InitializeComponent();
      GUIUpdate(Status.Loading);
    }
    #endregion
    #region Enum

    /// <summary>
    /// Loading means a device request is pending and the panel is disabled. FinishLoading shows the
    /// device values with the panel enabled. CannotLoad keeps the panel disabled and fills the
    /// lists from the recording row.
    /// </summary>
    public enum Status
    {
      Loading,
      FinishLoading,
      CannotLoad
    }
    #endregion
    #region Public Delegate
    public delegate void OnvifEditFinishedEvent();
    /// <summary>
    /// Raised by FinishedEvent after SaveVideoConfig, once the device has been released.
    /// </summary>
    public event OnvifEditFinishedEvent OnOnvifEditFinishedEvent;
    public delegate void OnvifInfoLoadedEvent(Status status, OnvifErrorInfo errorInfo);
    /// <summary>
    /// Raised by every GUIUpdate call with the new status and m_errorInfo. m_errorInfo is assigned
    /// only when create-device or device-info fails.
    /// </summary>
    public event OnvifInfoLoadedEvent OnOnvifInfoLoadedEvent;
    #endregion
    #region Private Variables

    private string m_ip = string.Empty;
    private string m_username = string.Empty;
    private string m_password = string.Empty;
    /// <summary>
    /// Key under which m_talneRo tracks this device. Connect builds it, and every request and
    /// ReleaseDevice pass it on. It stays empty until Connect runs, which is what ReleaseDevice
    /// checks.
    /// </summary>
    private string m_identifier = string.Empty;
    private string IDENTITIFER = "VideoSetting";

    /// <summary>
    /// Settings looked up by manufacturer and model once device info arrives. It may be null, in
    /// which case HandleOnvifFixedSettingsForCodecs leaves the codec list untouched.
    /// </summary>
    private OnvifSettingFileSettings m_onvifSettingFileSettings;
    /// <summary>
    /// Configuration names from the last successful reply; UpdateGUIVideoConfig copies them into
    /// comboBoxVideoConfig in the same order.
    /// </summary>
    List<string> m_videoConfig = new List<string>();
    /// <summary>
    /// Streams and codecs, each codec with its profiles, from the last stream-codec reply. It is
    /// filtered by HandleOnvifFixedSettingsForCodecs and used to rebuild the profile list when the
    /// codec changes.
    /// </summary>
    VideoConfigurationStreamCodecObj m_onvifVideoConfigurationStreamCodecObj = new VideoConfigurationStreamCodecObj();
    /// <summary>
    /// Connect fills it from the row, and the device's detail reply replaces it. CannotLoad
    /// displays whatever it holds at that moment.
    /// </summary>
    private OnvifVideoConfigurationDetailObj m_onvifVideoConfigurationDetailObj = new OnvifVideoConfigurationDetailObj();
    OnvifVideoConfigurationRangeDetailsObj m_onvifVideoConfigurationRangeDetailsObj = new OnvifVideoConfigurationRangeDetailsObj();
    /// <summary>
    /// The m_selected* strings are the current choices sent with each request. The change handlers
    /// compare against them to skip selections that did not change.
    /// </summary>
    private string m_selectedCodec = string.Empty;
    private string m_selectedProfile = string.Empty;
    private string m_selectedStream = string.Empty;
    private string m_selectedVideoConfiguration = string.Empty;
    /// <summary>
    /// Quality and frame rate from the detail reply. UpdateGUIRangeDetail pins both numeric
    /// controls to these two values.
    /// </summary>
    private int m_selectedQualityRange = 0;
    private int m_selectedFrameRateRange = 0;
    private int m_selectedQuality = 0;
    private int m_selectedFrameRate = 0;

    /// <summary>
    /// Snapshot of the row taken in Connect. SettingChanged compares the controls against it to
    /// decide whether SaveVideoConfig writes anything.
    /// </summary>
    int m_ori_FrameRate = 0;
    private int m_ori_videoQuality = 0;
    string m_ori_videoCodec = string.Empty;
    string m_ori_videoProfile = string.Empty;
    string m_ori_videoStream = string.Empty;
    string m_ori_videoConfiguration = string.Empty;
    #endregion
    #region Public Variables
    //for resource check
    private Dictionary<GarraRex.Objects.TxerTypes, int> m_svrType2FrameLimit;
    TalneRo.TalneRo m_talneRo;
    /// <summary>
    /// Resource units per resolution, passed to SureRecTools.SC_calcResource by GetFrameRateLimit.
    /// </summary>
    private Dictionary<GarraRex.Objects.NXRRecordingResolution, int> m_resolutionResourceRatios;
    /// <summary>
    /// Primary key of the recording row being edited; Connect and SaveVideoConfig both look the row
    /// up with Rows.Find.
    /// </summary>
    string m_urlToBeEdit = string.Empty;
    DataContainer m_dataContainer;
    SureRecDataSet m_tarDataSet;
    /// <summary>
    /// Total resource budget and the amount already used, this recording included.
    /// GetFrameRateLimit gives this recording's share back before dividing.
    /// </summary>
    int m_totalResource;
    int m_oriUsedResource;
    /// <summary>
    /// SaveVideoConfig sets this to the result of SettingChanged, so callers can tell afterwards
    /// whether the row was modified.
    /// </summary>
    public bool Changed { get { return m_isChanged; } set { m_isChanged = value; } }
    bool m_isChanged = false;
    /// <summary>
    /// Holds the last status passed to GUIUpdate. The stream, codec and profile handlers act only
    /// while it is FinishLoading.
    /// </summary>
    Status m_status = Status.Loading;
    OnvifErrorInfo m_errorInfo;
    #endregion
    #region Connect
    /// <summary>
    /// Rows.Find returns null when no row has urlToBeEdit as its key, and the string casts throw on
    /// DBNull. So the row must exist and these columns must be filled. Pair each Connect with
    /// ReleaseDevice, which detaches the handlers attached here.
    /// </summary>
    public void Connect(
      TalneRo.TalneRo talneRo
      , DataContainer dataContainer
      , SureRecDataSet tarDataSet
      , string urlToBeEdit
      , Dictionary<TxerTypes, int> svrType2FrameLimit, Dictionary<NXRRecordingResolution, int> resolutionResourceRatios
      , int totalResource, int oriUsedResource
    )
    {
      GUIUpdate(Status.Loading);
      m_dataContainer = dataContainer;
      m_tarDataSet = tarDataSet;
      m_talneRo = talneRo;
      m_urlToBeEdit = urlToBeEdit;
      m_svrType2FrameLimit = svrType2FrameLimit;
      m_resolutionResourceRatios = resolutionResourceRatios;

      DataRow tarRecordingRow = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);

      m_totalResource = totalResource;
      m_oriUsedResource = oriUsedResource;

      // The detail object starts with the row's values so that CannotLoad has something to show if
      // the device never answers.
      m_onvifVideoConfigurationDetailObj.Name = (string)tarRecordingRow[m_tarDataSet.TableRecording.ColConfigurationNameColumn];
      m_onvifVideoConfigurationDetailObj.VideoCodec = (string)tarRecordingRow[m_tarDataSet.TableRecording.ColVideoCodecColumn];
      m_onvifVideoConfigurationDetailObj.VideoStream = (string)tarRecordingRow[m_tarDataSet.TableRecording.ColVideoStreamColumn];
      m_onvifVideoConfigurationDetailObj.Quality = Convert.ToInt32(tarRecordingRow[m_tarDataSet.TableRecording.ColVideoQualityColumn]);
      m_onvifVideoConfigurationDetailObj.CodecProfile = (string)tarRecordingRow[m_tarDataSet.TableRecording.ColVideoCodecProfileColumn];
      // The frame rate column holds text and is turned into an integer with SC_frameRate2Int. The
      // result seeds both the selection and the snapshot.
      m_onvifVideoConfigurationDetailObj.FrameRate = SureRecTools.SC_frameRate2Int((string)(tarRecordingRow[m_tarDataSet.TableRecording.ColFrameRateColumn]));

      m_username = (string)tarRecordingRow[m_tarDataSet.TableRecording.ColUsrNameColumn];
      m_password = (string)tarRecordingRow[m_tarDataSet.TableRecording.ColPwdColumn];
      m_ip = (string)tarRecordingRow[m_tarDataSet.TableRecording.ColUrlColumn];
      // Selections start at the stored values so UpdateGUIVideoConfig can reselect the saved
      // configuration by name.
      m_selectedVideoConfiguration = m_onvifVideoConfigurationDetailObj.Name;
      m_selectedStream = m_onvifVideoConfigurationDetailObj.VideoStream;
      m_selectedCodec = m_onvifVideoConfigurationDetailObj.VideoCodec;
      m_selectedProfile = m_onvifVideoConfigurationDetailObj.CodecProfile;
      m_selectedQuality = m_onvifVideoConfigurationDetailObj.Quality;
      m_selectedFrameRate = m_onvifVideoConfigurationDetailObj.FrameRate;

      // Snapshot for SettingChanged. Later device replies change the m_selected* fields but never
      // these six.
      m_ori_videoConfiguration = (string)tarRecordingRow[m_tarDataSet.TableRecording.ColConfigurationNameColumn];
      m_ori_videoStream = m_onvifVideoConfigurationDetailObj.VideoStream;
      m_ori_videoCodec = m_onvifVideoConfigurationDetailObj.VideoCodec;
      m_ori_videoProfile = m_onvifVideoConfigurationDetailObj.CodecProfile;
      m_ori_videoQuality = m_onvifVideoConfigurationDetailObj.Quality;
      m_ori_FrameRate = m_onvifVideoConfigurationDetailObj.FrameRate;
      

      //Register event
      m_talneRo.OnCreateDeviceEvent += new TalneRo.TalneRo.CreateDeviceEvent(m_talneRo_OnCreateDeviceEvent);
      // All handlers are attached before CreateDevice. A reply raised even during that call then
      // finds its handler.
      m_talneRo.OnGetDeviceInfoEvent += new TalneRo.TalneRo.GetDeviceInfoEvent(talneRo_OnGetDeviceInfoEvent);
      m_talneRo.OnGetVideoConfigurationEvent += new TalneRo.TalneRo.GetVideoConfigurationEvent(talneRo_OnGetVideoConfigurationEvent);

      //Register to get video resolution
      m_talneRo.OnGetVideoResolutionEvent += new TalneRo.TalneRo.GetVideoResolutionEvent(m_talneRo_OnGetVideoResolutionEvent);

      m_talneRo.OnGetVideoConfigurationDetailsEvent += new TalneRo.TalneRo.GetVideoConfigurationDetailsEvent(talneRo_OnGetVideoConfigurationDetailsEvent);
      m_talneRo.OnGetVideoConfigurationStreamCodecEvent += new TalneRo.TalneRo.GetVideoConfigurationStreamCodecEvent(talneRo_OnGetVideoConfigurationStreamCodecEvent);
      m_talneRo.OnGetVideoConfigurationRangeDetailsEvent += new TalneRo.TalneRo.GetVideoConfigurationRangeDetailsEvent(talneRo_OnGetVideoConfigurationRangeDetailsEvent);
      m_talneRo.OnReleaseDeviceEvent += new TalneRo.TalneRo.ReleaseDeviceEvent(m_talneRo_OnReleaseDeviceEvent);
      // The key is IDENTITIFER, the separator and the URL column value. It is the only key this
      // control passes to m_talneRo.
      m_identifier = IDENTITIFER + OnvifKeyword.SEPERATOR + m_ip;
      m_talneRo.CreateDevice(m_identifier, m_username, m_password);
    }
    private void m_talneRo_OnReleaseDeviceEvent(string identifier)
    {
    }
    #endregion
    #region GUIUpdate
    /// <summary>
    /// The panel is disabled before any CannotLoad list change.
    /// comboBoxVideoConfig_SelectedValueChanged_1 therefore sees a disabled panel and ignores the
    /// selection made by code.
    /// </summary>
    private void GUIUpdate(Status status)
    {
      if (status == Status.FinishLoading)
      {
        panelVideoConfig.Enabled = true;//enable
      }
      else
      {
        panelVideoConfig.Enabled = false;
      }
      // Each list gets exactly one item: the value held in m_onvifVideoConfigurationDetailObj. The
      // configuration list is the exception and shows the default profile name.
      if (status == Status.CannotLoad)
      {
        comboBoxVideoConfig.Items.Clear();
        comboBoxVideoConfig.Items.Add(OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME);
        comboBoxVideoConfig.SelectedIndex = 0;
        ddlVideoCodec.Items.Clear();
        ddlVideoCodec.Items.Add(m_onvifVideoConfigurationDetailObj.VideoCodec);
        ddlVideoCodec.SelectedIndex = 0;
        ddlVideoStream.Items.Clear();
        ddlVideoStream.Items.Add(m_onvifVideoConfigurationDetailObj.VideoStream);
        ddlVideoStream.SelectedIndex = 0;
        // Equal maximum and minimum lock the quality control to the stored value. For example, a
        // stored 50 gives the range 50..50 with value 50.
        nudVideoQuality.Maximum = m_onvifVideoConfigurationDetailObj.Quality;
        nudVideoQuality.Minimum =  m_onvifVideoConfigurationDetailObj.Quality;
        nudVideoQuality.Value = m_onvifVideoConfigurationDetailObj.Quality;
        ddlCodecProfile.Items.Clear();
        ddlCodecProfile.Items.Add(m_onvifVideoConfigurationDetailObj.CodecProfile);
        ddlCodecProfile.SelectedIndex = 0;
      }
      m_status = status;
      // Listeners hear about every status change, Loading included, together with m_errorInfo.
      if (OnOnvifInfoLoadedEvent != null) { OnOnvifInfoLoadedEvent(status, m_errorInfo); }
    }
    #endregion
    #region m_talneRo_OnCreateDeviceEvent
    /// <summary>
    /// First reply in the chain. Success moves on to GetDeviceInfo; failure keeps the error info
    /// for listeners and shows the row values.
    /// </summary>
    private void m_talneRo_OnCreateDeviceEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo)
    {
      if (isSuccess)
      {
        m_talneRo.GetDeviceInfo(m_identifier);
      }
      else
      {
        m_errorInfo = errorInfo;
        GUIUpdate(Status.CannotLoad);
      }
    }
    #endregion
    #region talneRo_OnGetDeviceInfoEvent
    /// <summary>
    /// Manufacturer and model select the fixed-settings entry before the configuration list is
    /// requested, so that entry is in place when the stream-codec reply is filtered.
    /// </summary>
    private void talneRo_OnGetDeviceInfoEvent(string identifier, bool isSuccess, DeviceInfo siteInfo, OnvifErrorInfo errorInfo)
    {
      if (isSuccess)
      {
        HandleForFixedOnvifVideoSettings(siteInfo.Manufacturer, siteInfo.Model);

        m_talneRo.GetVideoConfig(m_identifier, OnvifOperationModes.Advanced);
      }
      else
      {
        m_errorInfo = errorInfo;
        GUIUpdate(Status.CannotLoad);
      }

    }
    #endregion
    #region talneRo_OnGetVideoConfigurationEvent
    /// <summary>
    /// An empty list is handled like a failure. On success the saved configuration, or else the
    /// first one, is selected before its details are requested. The request reads
    /// m_selectedVideoConfiguration, which UpdateGUIVideoConfig sets.
    /// </summary>
    private void talneRo_OnGetVideoConfigurationEvent(string identifier, bool isSuccess, List<string> videoConfig)
    {
      if (isSuccess && videoConfig.Count>0)
      {
        m_videoConfig = videoConfig;
        UpdateGUIVideoConfig();
        m_talneRo.GetVideoConfigDetail(m_identifier, m_selectedVideoConfiguration, OnvifOperationModes.Advanced);
      }
      else
      {
        GUIUpdate(Status.CannotLoad);
      }
    }
    #endregion
    #region m_talneRo_OnGetVideoResolutionEvent
    /// <summary>
    /// Shows only the first entry as width x height; for example, 1920 and 1080 give "1920x1080".
    /// An empty successful list leaves the label as it was.
    /// </summary>
    private void m_talneRo_OnGetVideoResolutionEvent(string identifier, bool isSuccess, OnvifErrorInfo errorInfo, List<OnvifVideoResolutionObj> onvifVideoResolutionList)
    {
      if (isSuccess)
      {
        if (onvifVideoResolutionList.Count > 0)
        {
          this.LblVideoResolution.Text = onvifVideoResolutionList[0].Width.ToString() + "x" + onvifVideoResolutionList[0].Height.ToString();
        }
      }
      else
      {
        //Cannot get video resolution (not supported)
        this.LblVideoResolution.Text = LangTranslator.Translate("Cannot load video resolution");
      }
    }
    #endregion
    #region talneRo_OnGetVideoConfigurationDetailsEvent
    /// <summary>
    /// The reply's quality and frame rate go into the *Range fields that UpdateGUIRangeDetail
    /// reads, not into m_selectedQuality and m_selectedFrameRate. This reply ends the initial chain
    /// with FinishLoading.
    /// </summary>
    private void talneRo_OnGetVideoConfigurationDetailsEvent(string identifier, bool isSuccess, OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
    {
      if (isSuccess)
      {
        m_onvifVideoConfigurationDetailObj = onvifVideoConfigurationDetailObj;
        m_selectedStream = onvifVideoConfigurationDetailObj.VideoStream;
        m_selectedCodec = onvifVideoConfigurationDetailObj.VideoCodec;
        m_selectedProfile = onvifVideoConfigurationDetailObj.CodecProfile;
        m_selectedQualityRange = onvifVideoConfigurationDetailObj.Quality;
        m_selectedFrameRateRange = onvifVideoConfigurationDetailObj.FrameRate;
        UpdateGUIStreamCodec();
        UpdateGUIRangeDetail();
        this.LblVideoResolution.Text = onvifVideoConfigurationDetailObj.VideoResolution.Width.ToString() + "x" + onvifVideoConfigurationDetailObj.VideoResolution.Height.ToString();
        GUIUpdate(Status.FinishLoading);
      }
      else
      {
        GUIUpdate(Status.CannotLoad);
      }
    }
    #endregion

    #region GetVideoStreamCodec
    /// <summary>
    /// Starts the stream-codec branch. Its reply handler corrects the selections and then requests
    /// the ranges.
    /// </summary>
    private void GetVideoStreamCodec()
    {
      m_talneRo.GetVideoStreamCodec(m_identifier, m_selectedVideoConfiguration);
    }
    #endregion

    #region talneRo_OnGetVideoConfigurationStreamCodecEvent
    /// <summary>
    /// The order matters here. Codecs are filtered first, then the selections are corrected against
    /// the filtered lists, then the lists show the corrected values. The range request at the end
    /// sends those values.
    /// </summary>
    private void talneRo_OnGetVideoConfigurationStreamCodecEvent(string identifier, bool isSuccess, VideoConfigurationStreamCodecObj videoConfigurationStreamCodecObj)
    {
      if (isSuccess)
      {
        m_onvifVideoConfigurationStreamCodecObj = videoConfigurationStreamCodecObj;
        HandleOnvifFixedSettingsForCodecs();
        CheckVideoCodecProfileCorrect();
        UpdateGUIStreamCodec();
        GetVideoConfigRange();
      }
      else
      {
        GUIUpdate(Status.CannotLoad);
      }
    }
    #endregion
    #region GetVideoConfigRange
    /// <summary>
    /// Sends the four current selections. The reply handler refreshes the numeric controls and ends
    /// loading.
    /// </summary>
    void GetVideoConfigRange()
    {
      m_talneRo.GetVideoRangeDetail(m_identifier, m_selectedVideoConfiguration, m_selectedStream, m_selectedCodec, m_selectedProfile);
    }
    #endregion
    #region talneRo_OnGetVideoConfigurationRangeDetailsEvent
    /// <summary>
    /// The resolution is requested without waiting, and FinishLoading is set at once; the label
    /// updates whenever that reply arrives. UpdateGUIRangeDetail still reads the *Range fields from
    /// the last detail reply.
    /// </summary>
    private void talneRo_OnGetVideoConfigurationRangeDetailsEvent(string identifier, bool isSuccess, OnvifVideoConfigurationRangeDetailsObj videoConfigurationRangeDetails)
    {
      if (isSuccess)
      {
        m_onvifVideoConfigurationRangeDetailsObj = videoConfigurationRangeDetails;
        UpdateGUIRangeDetail();
        m_talneRo.GetVideoResolution(m_identifier);
        GUIUpdate(Status.FinishLoading);
      }
      else
      {
        GUIUpdate(Status.CannotLoad);
      }
    }
    #endregion
    #region UpdateGUIVideoConfig
    /// <summary>
    /// Rebuilds the list, then selects by name. For example, with "P1","P2" and a stored "P2",
    /// index 1 is selected. A stored "P3" is absent, so index 0 is selected and
    /// m_selectedVideoConfiguration becomes "P1".
    /// </summary>
    void UpdateGUIVideoConfig()
    {
      comboBoxVideoConfig.Items.Clear();
      for (int i = 0; i < m_videoConfig.Count; i++)
      {
        comboBoxVideoConfig.Items.Add(m_videoConfig[i].ToString());
      }
      if (m_videoConfig.Count > 0)
      {
        bool isFind = false;
        for (int i = 0; i < comboBoxVideoConfig.Items.Count; i++)
        {
          if (comboBoxVideoConfig.Items[i].ToString() == m_selectedVideoConfiguration)
          {
            isFind = true;
            comboBoxVideoConfig.SelectedIndex = i;
            // Item index i matches m_videoConfig index i because the items were added in the same
            // order.
            m_selectedVideoConfiguration = m_videoConfig[i];
            break;
          }
        }

        if (!isFind)
        {
          comboBoxVideoConfig.SelectedIndex = 0;
          m_selectedVideoConfiguration = m_videoConfig[0];
        }
      }
    }
    #endregion
    #region UpdateGUIStreamCodec
    /// <summary>
    /// Each list holds one entry, the current selection, and is disabled. Stream, codec and profile
    /// are therefore shown here but not chosen.
    /// </summary>
    private void UpdateGUIStreamCodec()
    {
      ddlVideoStream.Items.Clear();
      ddlVideoCodec.Items.Clear();
      ddlCodecProfile.Items.Clear();

      ddlVideoStream.Items.Add(m_selectedStream);
      ddlVideoCodec.Items.Add(m_selectedCodec);
      ddlCodecProfile.Items.Add(m_selectedProfile);

      if (ddlVideoStream.Items.Count > 0)
      {
        ddlVideoStream.Enabled = false;
        if (ddlVideoStream.Items.Contains(m_selectedStream))
        {
          ddlVideoStream.SelectedItem = m_selectedStream;
        }
        else
        {
          ddlVideoStream.SelectedIndex = 0;
        }
      }
      else
      {
        ddlVideoStream.Enabled = false;
      }

      if (ddlVideoCodec.Items.Count > 0)
      {
        ddlVideoCodec.Enabled = false;
        if (ddlVideoCodec.Items.Contains(m_selectedCodec))
        {
          ddlVideoCodec.SelectedItem = m_selectedCodec;
        }
        else
        {
          ddlVideoCodec.SelectedIndex = 0;
          m_selectedCodec = ddlVideoCodec.SelectedItem.ToString();
        }
      }
      else
      {
        ddlVideoCodec.Enabled = false;
      }

      if (ddlCodecProfile.Items.Count > 0)
      {
        ddlCodecProfile.Enabled = false;
        if (ddlCodecProfile.Items.Contains(m_selectedProfile))
        {
          ddlCodecProfile.SelectedItem = m_selectedProfile;
        }
        else
        {
          ddlCodecProfile.SelectedIndex = 0;
          m_selectedProfile = ddlCodecProfile.SelectedItem.ToString();
        }
      }
      else
      {
        ddlCodecProfile.Enabled = false;
      }
    }
    #endregion
    #region UpdateGUIRangeDetail
    /// <summary>
    /// Setting Minimum and Maximum to one value forces Value to it. For example, a reply quality of
    /// 60 leaves the control at 60 within 60..60. Both controls are then disabled, and
    /// SaveVideoConfig reads them as they are.
    /// </summary>
    private void UpdateGUIRangeDetail()
    {
      nudVideoQuality.Minimum = m_selectedQualityRange;
      nudVideoQuality.Maximum = m_selectedQualityRange;
      nudVideoQuality.Value = m_selectedQualityRange;
      nudFrameRate.Minimum = m_selectedFrameRateRange;
      nudFrameRate.Maximum = m_selectedFrameRateRange;
      nudFrameRate.Value = m_selectedFrameRateRange;
      nudVideoQuality.Enabled = false;
      nudFrameRate.Enabled = false;
    }
    #endregion
    #region comboBoxVideoConfig_SelectedValueChanged
    private void comboBoxVideoConfig_SelectedValueChanged(object sender, EventArgs e)
    {
      if (m_status == Status.FinishLoading)
      {
        GUIUpdate(Status.Loading);
        if (comboBoxVideoConfig.Text != null && comboBoxVideoConfig.Text != string.Empty &&
          m_selectedVideoConfiguration != comboBoxVideoConfig.Text)
        {
          m_selectedVideoConfiguration = comboBoxVideoConfig.Text;
          GetVideoStreamCodec();
        }
      }
    }
    #endregion
    #region ddlVideoStream_SelectedValueChanged
    /// <summary>
    /// Acts only after loading has finished, so selections made by code while Loading send no
    /// request. Loading is set before the request, and the range reply's FinishLoading enables the
    /// panel again.
    /// </summary>
    private void ddlVideoStream_SelectedValueChanged(object sender, EventArgs e)
    {
      if (m_status == Status.FinishLoading)
      {
        if (ddlVideoStream.Text != null && ddlVideoStream.Text != string.Empty &&
          ddlVideoStream.SelectedItem.ToString() != m_selectedStream)
        {
          GUIUpdate(Status.Loading);
          m_selectedStream = ddlVideoStream.SelectedItem.ToString();
          GetVideoConfigRange();
        }
      }
    }
    #endregion
    #region ddlVideoCodec_SelectedValueChanged
    /// <summary>
    /// Setting SelectedIndex further down raises ddlCodecProfile_SelectedValueChanged. That handler
    /// returns at once because the status is already Loading.
    /// </summary>
    private void ddlVideoCodec_SelectedValueChanged(object sender, EventArgs e)
    {
      if (m_status == Status.FinishLoading)
      {
        if (ddlVideoCodec.Text != string.Empty && ddlCodecProfile.Text != null &&
          m_selectedCodec != ddlVideoCodec.SelectedItem.ToString())
        {
          GUIUpdate(Status.Loading);
          m_selectedCodec = ddlVideoCodec.SelectedItem.ToString();
          ddlCodecProfile.Items.Clear();

          // Copies the profiles of the matching codec. For example, a codec with profiles "A","B"
          // fills the list A, B, and m_selectedProfile becomes "A".
          for (int i = 0; i < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count; i++)
          {
            if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].Codec == m_selectedCodec)
            {
              for (int j = 0; j < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].ProfileList.Count; j++)
              {
                ddlCodecProfile.Items.Add(m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].ProfileList[j].ToString());
              }
            }
          }

          if (ddlCodecProfile.Items.Count > 0)
          {
            ddlCodecProfile.Enabled = true;
            ddlCodecProfile.SelectedIndex = 0;
            m_selectedProfile = ddlCodecProfile.Items[ddlCodecProfile.SelectedIndex].ToString();
          }
          else
          {
            ddlCodecProfile.Enabled = false;
          }
          GetVideoConfigRange();
        }
      }
    }
    #endregion
    #region ddlCodecProfile_SelectedValueChanged
    /// <summary>
    /// Same guard as the stream handler; a real change switches to Loading and requests ranges for
    /// the new profile.
    /// </summary>
    private void ddlCodecProfile_SelectedValueChanged(object sender, EventArgs e)
    {
      if (m_status == Status.FinishLoading)
      {
        if (ddlCodecProfile.Text != string.Empty && ddlCodecProfile.Text != null &&
          m_selectedProfile != ddlCodecProfile.SelectedItem.ToString())
        {
          GUIUpdate(Status.Loading);
          m_selectedProfile = ddlCodecProfile.SelectedItem.ToString();
          GetVideoConfigRange();
        }
      }
    }
    #endregion
    /// <summary>
    /// Builds a new manager on each call; the result replaces any earlier settings and may be null.
    /// </summary>
    private void HandleForFixedOnvifVideoSettings( string manufacturer, string model)
    {
      OnvifSettingsFilesManager onvifSettingsFilesManager = new OnvifSettingsFilesManager();
      m_onvifSettingFileSettings = onvifSettingsFilesManager.GetOnvifSettingFileSettings(manufacturer, model);
    }
    #region SaveVideoConfig
    /// <summary>
    /// The row is written only when SettingChanged reports a difference. The device is released and
    /// OnOnvifEditFinishedEvent raised either way.
    /// </summary>
    public void SaveVideoConfig()
    {
      m_isChanged = SettingChanged();

      if (m_isChanged)
      {
        DataRow tarRecordingRow = m_tarDataSet.TableRecording.Rows.Find(m_urlToBeEdit);

        // Frame rates from 1 to 99 are stored as a number; 0 or 100 and above store
        // SureRecTools.AUTO. For example, 25 is stored as 25, and 0 becomes AUTO.
        if (nudFrameRate.Value > 0 && nudFrameRate.Value < 100)
        {
          tarRecordingRow[m_tarDataSet.TableRecording.ColFrameRateColumn] = nudFrameRate.Value;
        }
        else
        {
          tarRecordingRow[m_tarDataSet.TableRecording.ColFrameRateColumn] = SureRecTools.AUTO;
        }


        tarRecordingRow[m_tarDataSet.TableRecording.ColVideoCodecColumn] = this.ddlVideoCodec.Text;
        tarRecordingRow[m_tarDataSet.TableRecording.ColVideoCodecProfileColumn] = this.ddlCodecProfile.Text;
        tarRecordingRow[m_tarDataSet.TableRecording.ColVideoQualityColumn] = (int)this.nudVideoQuality.Value;
        tarRecordingRow[m_tarDataSet.TableRecording.ColVideoStreamColumn] = this.ddlVideoStream.Text;
        tarRecordingRow[m_tarDataSet.TableRecording.ColConfigurationNameColumn] = this.comboBoxVideoConfig.Text;
      }

      FinishedEvent();

    }
    /// <summary>
    /// A single difference is enough. The frame rate is compared as a decimal with the int
    /// snapshot, so 25 and 25.0 count as equal.
    /// </summary>
    private bool SettingChanged()
    {
      if (ddlVideoCodec.Text != m_ori_videoCodec ||
          ddlCodecProfile.Text != m_ori_videoProfile ||
          (int)nudVideoQuality.Value != m_ori_videoQuality ||
          ddlVideoStream.Text != m_ori_videoStream ||
          comboBoxVideoConfig.Text != m_ori_videoConfiguration ||
          nudFrameRate.Value != m_ori_FrameRate
      )
      {
        return true;
      }

      return false;
    }
    /// <summary>
    /// The device is released first, so the event's handlers run after the release request has been
    /// sent.
    /// </summary>
    private void FinishedEvent()
    {
      m_talneRo.ReleaseDevice(m_identifier);
      if (OnOnvifEditFinishedEvent != null) { this.OnOnvifEditFinishedEvent(); }
    }
    #endregion

    #region CheckVideoCodecProfileCorrect
    /// <summary>
    /// Moves stream, codec and profile onto entries present in the lists, falling back to the first
    /// entry. codecIndex stays 0 when the codec is missing, which is the fallback codec's index, so
    /// the profile check then uses that codec's profiles.
    /// </summary>
    public void CheckVideoCodecProfileCorrect()
    {
      bool isVideoStreamCorrect = false;
      int i;
      for (i = 0; i < m_onvifVideoConfigurationStreamCodecObj.VideoStreamList.Count; i++)
      {
        if (m_onvifVideoConfigurationStreamCodecObj.VideoStreamList[i] == m_selectedStream)
        {
          isVideoStreamCorrect = true;
          break;
        }
      }
      if (isVideoStreamCorrect == false && m_onvifVideoConfigurationStreamCodecObj.VideoStreamList.Count > 0)
      {
        m_selectedStream = m_onvifVideoConfigurationStreamCodecObj.VideoStreamList[0].ToString();
      }
      bool isVideoCodecCorrect = false;
      int codecIndex = 0;
      int j = 0;
      for (j = 0; j < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count; j++)
      {
        if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[j].Codec == m_selectedCodec)
        {
          isVideoCodecCorrect = true;
          codecIndex = j;
          break;
        }
      }
      // For example, a selected codec missing from the list "X","Y" becomes "X", and the profile
      // becomes X's first profile if X has any.
      if (isVideoCodecCorrect == false && m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count > 0)
      {
        m_selectedCodec = m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[0].Codec.ToString();
        if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[0].ProfileList.Count > 0)
        {
          m_selectedProfile = m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[0].ProfileList[0].ToString();
        }
      }
      bool isVideoProfileCorrect = false;
      // Guards against an empty codec list, where index 0 would be out of range.
      if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count > codecIndex)
      {
        for (int k = 0; k < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[codecIndex].ProfileList.Count; k++)
        {
          if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[codecIndex].ProfileList[k] == m_selectedProfile)
          {
            isVideoProfileCorrect = true;
            break;
          }
        }
      }
      if (isVideoProfileCorrect == false &&
        m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count > codecIndex &&
        m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[codecIndex].ProfileList.Count > 0)
      {
        m_selectedProfile = m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[codecIndex].ProfileList[0];
      }

      return;
    }
    #endregion

    /// <summary>
    /// Example: total 100, used 60, this recording 10 and one frame 2 give (100 - 60 + 10) / 2 =
    /// 25. The result is then capped at 25 and raised to at least 1.
    /// </summary>
    private int GetFrameRateLimit()
    {
      // The upper bound of 25 applies however much resource is free.
      int frameRateLimit = 25;

      int oriSiteUsed = SureRecTools.SC_calcResource(NXRRecordingResolution.HD, (NXRRecordingFrameRate)m_ori_FrameRate, m_resolutionResourceRatios);
      int oneFrameResource = SureRecTools.SC_calcResource(NXRRecordingResolution.HD, NXRRecordingFrameRate.x1, m_resolutionResourceRatios);
      // This recording's own usage goes back into the pool, since the new setting would replace
      // it.
      int resourceLeft = m_totalResource - m_oriUsedResource + oriSiteUsed;
      int frameRateForResource = resourceLeft / oneFrameResource;

      if (frameRateLimit < frameRateForResource)
      {
        frameRateForResource = frameRateLimit;
      }

      if (frameRateForResource < 1)
      {
        frameRateForResource = 1;
      }
      return frameRateForResource;
    }

    /// <summary>
    /// The combo is hidden. Its value feeds only m_selectedFrameRate, through
    /// SC_comboBoxGetFrameRate.
    /// </summary>
    private void ComboxFrameRate_SelectedIndexChanged(object sender, EventArgs e)
    {
      m_selectedFrameRate = (int)SureRecTools.SC_comboBoxGetFrameRate(ComboxFrameRate);
    }
    /// <summary>
    /// Filters only when a settings entry exists and marks codecs as fixed; codecs not named in its
    /// list are removed.
    /// </summary>
    private void HandleOnvifFixedSettingsForCodecs()
    {
      List<OnvifStreamCodec> videoCodecListToBeRemove = new List<OnvifStreamCodec>();
      if (m_onvifSettingFileSettings != null)
      {
        if (m_onvifSettingFileSettings.IsCodecFixed)
        {
          for (int i = 0; i < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count; i++)
          {
            bool IsCodecFound = false;
            for (int j = 0; j < m_onvifSettingFileSettings.CodecList.Count; j++)
            {
              // File names become dotted and upper case before the compare. For example, "a_b"
              // becomes "A.B" and matches a device codec "a.b".
              string fileCodec = m_onvifSettingFileSettings.CodecList[j].ToString().Replace('_', '.').ToUpper();

              if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].Codec.ToString().ToUpper() == fileCodec)
              {
                IsCodecFound = true;
                break;
              }
            }

            if (IsCodecFound == false)
            {
              videoCodecListToBeRemove.Add(m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i]);
            }
          }

          // Codecs are removed only if at least one would remain. For example, 3 codecs with none
          // listed gives 3 to remove; 3 > 3 fails, and the list is kept whole.
          if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count > videoCodecListToBeRemove.Count)
          {
            for (int i = 0; i < videoCodecListToBeRemove.Count; i++)
            {
              m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Remove(videoCodecListToBeRemove[i]);
            }
          }
        }
      }
    }
    /// <summary>
    /// Releases the device and drops its pending commands for this key, then detaches every handler
    /// Connect attached. A new delegate with the same target and method equals the attached one, so
    /// -= removes it.
    /// </summary>
    public void ReleaseDevice()
    {
      if (m_identifier != string.Empty)
      {
        m_talneRo.ReleaseDevice(m_identifier);
        m_talneRo.RemoveCommand(m_identifier);
      }
      //Unregister Event
      m_talneRo.OnCreateDeviceEvent -= new TalneRo.TalneRo.CreateDeviceEvent(m_talneRo_OnCreateDeviceEvent);
      m_talneRo.OnGetDeviceInfoEvent -= new TalneRo.TalneRo.GetDeviceInfoEvent(talneRo_OnGetDeviceInfoEvent);
      m_talneRo.OnGetVideoConfigurationEvent -= new TalneRo.TalneRo.GetVideoConfigurationEvent(talneRo_OnGetVideoConfigurationEvent);

      m_talneRo.OnGetVideoResolutionEvent -= new TalneRo.TalneRo.GetVideoResolutionEvent(m_talneRo_OnGetVideoResolutionEvent);

      m_talneRo.OnGetVideoConfigurationDetailsEvent -= new TalneRo.TalneRo.GetVideoConfigurationDetailsEvent(talneRo_OnGetVideoConfigurationDetailsEvent);
      m_talneRo.OnGetVideoConfigurationStreamCodecEvent -= new TalneRo.TalneRo.GetVideoConfigurationStreamCodecEvent(talneRo_OnGetVideoConfigurationStreamCodecEvent);
      m_talneRo.OnGetVideoConfigurationRangeDetailsEvent -= new TalneRo.TalneRo.GetVideoConfigurationRangeDetailsEvent(talneRo_OnGetVideoConfigurationRangeDetailsEvent);

      m_talneRo.OnReleaseDeviceEvent -= new TalneRo.TalneRo.ReleaseDeviceEvent(m_talneRo_OnReleaseDeviceEvent);
    }


    /// <summary>
    /// Wired to comboBoxVideoConfig. The panel is enabled only in FinishLoading, so selections made
    /// by UpdateGUIVideoConfig or CannotLoad are ignored. A real user change requests the details
    /// of the new configuration. The detail reply then fills the lists and numeric controls again
    /// and calls GUIUpdate.
    /// </summary>
    private void comboBoxVideoConfig_SelectedValueChanged_1(object sender, EventArgs e)
    {
      if (!panelVideoConfig.Enabled)
        return;
      if (comboBoxVideoConfig.Text != null && comboBoxVideoConfig.Text != string.Empty &&
        m_selectedVideoConfiguration != comboBoxVideoConfig.Text)
      {
        m_selectedVideoConfiguration = comboBoxVideoConfig.Text;
        m_talneRo.GetVideoConfigDetail(m_identifier, m_selectedVideoConfiguration, OnvifOperationModes.Advanced);
      }
    }
  }
}
