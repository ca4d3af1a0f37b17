/*
 * Handles the chain of asynchronous replies that connects this control to an ONVIF site and fills
 * its video settings form. A resolved sureLINK may offer a renewal page, then sets m_phone and
 * calls ReleaseDevice. A device-created reply asks for device info, whose reply matches the serial
 * number against known sites, picks a site type and asks for the video configurations. Each later
 * reply asks for the next piece per profile (detail, then codec and range, or protocol support),
 * using shared flags such as m_isRequestingProfile1 and m_isUpdateVideoConfigGUI to tell which
 * profile or collecting pass it belongs to. Most failing replies mark the control Disconnected,
 * while the last reply of a chain sets Connected and saves the site if OK started the connect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using LangTranslationLib;
using CommonClass;
using System.Net.Sockets;
using GarraRex.Objects;
using CalroZa;
using MelveTix;

namespace SiteManagementCtrl
{
    public partial class OnvifSiteInfoCtrl : UserControl, IDisposable
    {
        // Private methods
        /// <summary>
        /// Be triggered when catch sure link resolved event
        /// </summary>
        /// <param name="slinkEng">GarraRexSureLink object</param>
        /// <param name="url">surelink URL address</param>
        /// <param name="slinkLastError">link state of surelink, 0 = SL_OK, 1 = SL_Err</param>
        /// <param name="urlType">the url type of resolved sureLink, 0 = SLINK_TO_PLAYER, 1 = SLINK_TO_IP, 2 = SLINK_DEV_DOWN</param>
        /// <param name="ip">resolved ip</param>
        /// <param name="port">resolved port</param>
        private void onSlinkResolveDone(GarraRexSureLink slinkEng, string url, int slinkLastError, int urlType, string ip, int port)
        {
            // Any exception inside, from the dialog, translation or Process.Start, is caught and
            // dropped, so this handler never throws back to its caller.
            try
            {
                AsyncLogWriter.logMessage(this, "Decoded sureLINK of url=" + url + ",slinkLastError=" + slinkLastError + ",urlType=" + GarraRexSureLink.transUrlType(urlType) + ",ip=" + ip + ",port=" + port
                    + ",getSlinkPayload=" + slinkEng.getSlinkPayload() + ",getExpiryDay=" + slinkEng.getExpiryDay());

                // key and value stay empty unless the decoder fills them, and the renewal prompt
                // below only appears when at least one of them is non-empty.
                string key = "";
                string value = "";

                // Get expired or coming expired alert if there is any
                if (slinkLastError != 0)
                {
                    // Only a nonzero link state asks the decoder for an alert based on the expiry
                    // day; with state 0 no alert can be shown.
                    SureLinkDecoder.DecodeSureLinkResponseEx(slinkEng.getExpiryDay(), ref key, ref value);
                }

                // A negative link state, a null or empty ip, or a port of zero or less counts as a
                // failed resolve; a positive state with a usable address still connects after the
                // optional alert.
                if (slinkLastError >= 0
                    && !string.IsNullOrEmpty(ip) && port > 0)
                {
                    if (key != "" || value != "")
                    {
                        // The message is the translated key, a line break, then the renewal
                        // question only when value is non-empty; key set and value empty gives
                        // just the key followed by a line break.
                        string messageStr = "";
                        if (key != "" )
                        {
                            messageStr += LangTranslator.Translate(key);
                        }
                        messageStr += "\r\n";
                        if (value != "")
                        {
                            messageStr += LangTranslator.Translate("Would you like to renew sureLINK service?");
                        }

                        // The dialog blocks until answered; answering No skips the renewal page,
                        // but the connect below still goes ahead.
                        if ( MessageBox.Show(messageStr, "sureLINK", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                        {
                            Uri renewUri;
                            // value is opened only when it parses as an absolute http or https
                            // URI; any other text is ignored even after Yes.
                            if (Uri.TryCreate(value, UriKind.Absolute, out renewUri)
                                && (renewUri.Scheme == Uri.UriSchemeHttp || renewUri.Scheme == Uri.UriSchemeHttps))
                            {
                                Process.Start(renewUri.AbsoluteUri);
                            }
                        }
                    }

                    // The endpoint is stored as "ip:port" text, so a port of 8080 ends the string
                    // with ":8080".
                    m_phone = ip + ":" + port;

                    // Release existing devices first
                    ReleaseDevice();
                }
                else
                {
                    // Clearing the flag means no later reply calls SaveSiteInfo until the flag is
                    // set again.
                    m_isOKbuttonClicked = false;
                    GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);

                    errorProvider.SetError(comBox_phone_ip, LangTranslator.Translate("Cannot connect"));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The method is to check wheather or not the site is new
        /// </summary>
        /// <param name="serialNum">serial number</param>
        /// <returns>wheather or not the site is new</returns>
        private bool CheckIsNewSite(string serialNum)
        {
            // Linear search by serial number; the first match wins, so with duplicate serials only
            // the earliest entry is loaded. True (new site) is returned only when nothing matches,
            // and then no form field is touched.
            for (int i = 0; i < this.m_siteObjList.Count; i++)
            {
                if (m_siteObjList[i].Serial_Num == serialNum)
                {
                    // On no match m_siteToConnect keeps whatever it held before.
                    m_siteToConnect = m_siteObjList[i];

                    // Save current customer id for delChangeCustomerEvent to use
                    m_existingSiteID = m_siteObjList[i].SiteID;

                    // Setting the operation mode here matters because the device-info handler
                    // reads radioButtonBasicOperationMode right after this call to choose the mode
                    // sent to GetVideoConfig. A stored mode that is neither value leaves both
                    // buttons as they were.
                    if (m_siteObjList[i].OnvifConfig.OnvifOperationMode == OnvifOperationModes.Basic)
                    {
                        radioButtonBasicOperationMode.Checked = true;
                    }
                    else if (m_siteObjList[i].OnvifConfig.OnvifOperationMode == OnvifOperationModes.Advanced)
                    {
                        radioButtonAdvancedOperationMode.Checked = true;
                    }

                    // HTTP and TCP map to their own buttons; any other connection mode falls
                    // through to UDP.
                    if (m_siteObjList[i].OnvifConfig.ConnectionMode == ConnectionModes.HTTP)
                    {
                        rbtnHttp.Checked = true;
                    }
                    else if (m_siteObjList[i].OnvifConfig.ConnectionMode == ConnectionModes.TCP)
                    {
                        rbtnTcp.Checked = true;
                    }
                    else
                    {
                        rbnUdp.Checked = true;
                    }
                    // Any resolution mode other than Auto selects Fixed.
                    if (m_siteObjList[i].OnvifConfig.ResolutionMode == ResolutionModes.Auto)
                    {
                        radioButtonAuto.Checked = true;
                    }
                    else
                    {
                        radioButtonFixed.Checked = true;
                    }
                    CheckOnvifFixedSettingsForResolutionAndConnectionMode();

                    // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored port
                    // lies outside the control's Minimum and Maximum, which would leave this
                    // method before the customer event and the return.
                    numericUpDownConnectionPort.Value = m_siteObjList[i].OnvifConfig.ConnectionPort;

                    // The notification is skipped when no handler is attached; the handler
                    // receives the matched site's CustomerID.
                    if (OnChangeCustomerFromList != null)
                    {
                        OnChangeCustomerFromList(m_siteObjList[i].CustomerID);
                    }
                    return false;
                }
            }
            return true;
        }
        #region ONVIF related

        /// <summary>
        /// Get Device Information obj of corresponding device
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="isSuccess"></param>
        /// <param name="errorInfo"></param>
        private void m_talneRo_OnCreateDeviceEvent(string identifier, bool isSuccess, TalneRo.OnvifErrorInfo errorInfo)
        {
            // The follow-up request uses the m_identifier field, not this event's identifier
            // argument; its reply arrives in talneRo_OnGetDeviceInfoEvent.
            if (isSuccess)
            {
                m_talneRo.GetDeviceInfo(m_identifier);
            }
            else
            {
                m_isOKbuttonClicked = false;
                GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);

                // A failure whose error code still reads kErrorOK is reported as an authentication
                // problem on the user name box, with a hint about PC and camera time sync; any
                // other code is reported as unreachable on the IP box.
                if (errorInfo.MyOnvifError == TalneRo.OnvifKeyword.OnvifError.kErrorOK)
                {
                    errorProvider.SetError(textBoxUserName, LangTranslator.Translate("*Time synchronization between PC and camera is needed for password authentication.") + "/" + LangTranslator.Translate("Wrong username or password"));
                }
                else
                {
                    errorProvider.SetError(comBox_phone_ip, LangTranslator.Translate("Cannot connect"));
                }
            }
        }

        /// <summary>
        /// Get Device Information obj of corresponding device
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="isSuccess"></param>
        /// <param name="siteInfo"></param>
        /// <param name="errorInfo"></param>
        private void talneRo_OnGetDeviceInfoEvent(string identifier, bool isSuccess, TalneRo.DeviceInfo siteInfo, TalneRo.OnvifErrorInfo errorInfo)
        {
            if (isSuccess)
            {
                // m_deviceinfo must be set before GUIUpdateDeviceInfo, which reads it for the
                // labels.
                m_deviceinfo = siteInfo;

                // Besides the result, CheckIsNewSite loads a known site's settings into the form,
                // so it must run before the operation-mode buttons are read below.
                m_isNewSite = CheckIsNewSite(siteInfo.SerialNumber);

                // Only models by this maker starting with "MP" or "MQ" get the vendor site types,
                // and everything else, a model shorter than two characters too, is treated as a
                // generic ONVIF camera.
                if (siteInfo.Manufacturer == "GarraRex" && siteInfo.Model.StartsWith("MP", StringComparison.Ordinal))
                {
                    m_siteType = SiteType.GarraRexMPOnvif;

                }
                else if (siteInfo.Manufacturer == "GarraRex" && siteInfo.Model.StartsWith("MQ", StringComparison.Ordinal))
                {
                    m_siteType = SiteType.GarraRexMQOnvif;

                }
                else
                {
                    m_siteType = SiteType.Onvif;
                }

                // Only a user without admin right connecting to an unknown serial is stopped;
                // admins and known sites continue. m_siteType and m_deviceinfo are already set for
                // this device even when the connect is abandoned.
                if (!m_isAdminRight && m_isNewSite)
                {
                    // With only an OK button the result is compared to OK, and then the OK flag
                    // and status are reset and the chain ends before any video request.
                    if (MessageBox.Show(LangTranslator.Translate("Admin right is needed to add a new site"), LangTranslator.Translate("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                    {
                        m_isOKbuttonClicked = false;
                        GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);
                        return;
                    }
                }

                HandleForFixedOnvifVideoSettings(siteInfo.Manufacturer, siteInfo.Model);

                GUIUpdateDeviceInfo();

                // Next step of the chain; the reply arrives in
                // talneRo_OnGetVideoConfigurationEvent, and the mode sent is whatever the Basic
                // button shows, which CheckIsNewSite may have just set.
                m_talneRo.GetVideoConfig(m_identifier, radioButtonBasicOperationMode.Checked ? OnvifOperationModes.Basic : OnvifOperationModes.Advanced);
            }
            else
            {
                m_isOKbuttonClicked = false;
                GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);

                // Same split as the create handler: a kErrorOK code points at the credentials,
                // anything else at the address, but without the time-sync hint.
                if (errorInfo.MyOnvifError == TalneRo.OnvifKeyword.OnvifError.kErrorOK)
                {
                    errorProvider.SetError(textBoxUserName, LangTranslator.Translate("Wrong username or password"));
                }
                else
                {
                    errorProvider.SetError(comBox_phone_ip, LangTranslator.Translate("Cannot connect"));
                }
            }
        }

        /// <summary>
        /// Get on Vif video configuation
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="isSuccess"></param>
        /// <param name="videoConfig"></param>
        private void talneRo_OnGetVideoConfigurationEvent(string identifier, bool isSuccess, List<string> videoConfig)
        {
            // Three outcomes: a non-empty list continues the chain, a successful empty list
            // suggests Advanced mode, and a failed call reports that the address cannot be
            // reached.
            if (isSuccess && videoConfig.Count > 0)
            {
                m_videoConfig = videoConfig;
                // The IP box text at the moment configurations arrive is kept as m_canConnectIP.
                m_canConnectIP = comBox_phone_ip.Text;
                // UpdateGUIVideoConfig returns false when it started m_bwVideoConfig instead, and
                // then no detail request is sent from here.
                if (UpdateGUIVideoConfig())
                {
                    //Get second video configuration for recording if there is any
                    m_isNeedToGetAllProfiles = true;

                    // m_isRequestingProfile1 routes the coming detail reply to profile 1, and
                    // m_isNeedToGetAllProfiles tells the protocol-support handler to chain on to
                    // profile 2. The selectors and connection panels stay disabled, with the
                    // progress bar shown, until a profile 1 protocol-support reply re-enables
                    // them.
                    m_isRequestingProfile1 = true;
                    panelProfile1CMode.Enabled = false;
                    panelProfile2CMode.Enabled = false;
                    comboBoxVideoConfig.Enabled = false;
                    comboBoxVideoConfig2.Enabled = false;
                    progressBarProfile1.Visible = true;
                    // Profile 1 is requested first, using the m_selectedVideoConfiguration chosen
                    // by UpdateGUIVideoConfig.
                    m_talneRo.GetVideoConfigDetail(m_identifier, m_selectedVideoConfiguration, radioButtonBasicOperationMode.Checked ? OnvifOperationModes.Basic : OnvifOperationModes.Advanced);
                }
            }
            else if (isSuccess && videoConfig.Count == 0)
            {
                m_isOKbuttonClicked = false;
                GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);
                errorProvider.SetError(comBox_phone_ip, LangTranslator.Translate("No video configuration exist, please try to use advanced operation mode."));
            }
            else
            {
                m_isOKbuttonClicked = false;
                GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);

                errorProvider.SetError(comBox_phone_ip, LangTranslator.Translate("Cannot connect"));
            }
        }

        /// <summary>
        /// Get Onvif video configuration details
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="isSuccess"></param>
        /// <param name="onvifVideoConfigurationDetailObj"></param>
        private void talneRo_OnGetVideoConfigurationDetailsEvent(string identifier, bool isSuccess, TalneRo.OnvifVideoConfigurationDetailObj onvifVideoConfigurationDetailObj)
        {
            if (isSuccess)
            {
                // In the collecting pass each reply is appended to
                // m_onvifVideoConfigurationDetailObjList instead of filling a profile, and the
                // AutoResetEvent is set once per reply, releasing one waiting thread.
                if (m_isUpdateVideoConfigGUI)
                {
                    m_onvifVideoConfigurationDetailObjList.Add(onvifVideoConfigurationDetailObj);
                    this.m_videoConfigAutoResetEvent.Set();
                }
                else
                {
                    // m_isRequestingProfile1 decides whether this reply fills the profile 1 or
                    // profile 2 fields; it stays set until the profile 1 protocol-support reply
                    // clears it.
                    if (m_isRequestingProfile1)
                    {
                        // Both branches overwrite the single m_onvifVideoConfigurationDetailObj,
                        // so it holds whichever profile replied last.
                        m_onvifVideoConfigurationDetailObj = onvifVideoConfigurationDetailObj;

                        m_selectedStream = onvifVideoConfigurationDetailObj.VideoStream;
                        m_selectedCodec = onvifVideoConfigurationDetailObj.VideoCodec;
                        m_selectedProfile = onvifVideoConfigurationDetailObj.CodecProfile;
                        m_selectedQualityRange = onvifVideoConfigurationDetailObj.Quality;
                        m_selectedFrameRateRange = onvifVideoConfigurationDetailObj.FrameRate;
                        // Resolution becomes "WxH" text, e.g. width 1280 and height 720 give
                        // "1280x720", later shown by UpdateGUIOtherDetail.
                        m_selectedResolution = onvifVideoConfigurationDetailObj.VideoResolution.Width + "x" + onvifVideoConfigurationDetailObj.VideoResolution.Height;

                        // Advanced mode continues with the codec capability request, Basic mode
                        // with protocol support, whose reply arrives in
                        // m_talneRo_OnGetVideoBasicProtocolSupportEvent.
                        if (radioButtonAdvancedOperationMode.Checked)
                        {
                            GetVideoStreamCodec();
                        }
                        else
                        {
                            m_talneRo.GetVideoBasicProtocolSupport(m_identifier, m_selectedVideoConfiguration);
                        }
                    }
                    else
                    {
                        m_onvifVideoConfigurationDetailObj = onvifVideoConfigurationDetailObj;

                        m_selectedStream2 = onvifVideoConfigurationDetailObj.VideoStream;
                        m_selectedCodec2 = onvifVideoConfigurationDetailObj.VideoCodec;
                        m_selectedProfile2 = onvifVideoConfigurationDetailObj.CodecProfile;
                        m_selectedQualityRange2 = onvifVideoConfigurationDetailObj.Quality;
                        m_selectedFrameRateRange2 = onvifVideoConfigurationDetailObj.FrameRate;
                        m_selectedResolution2 = onvifVideoConfigurationDetailObj.VideoResolution.Width + "x" + onvifVideoConfigurationDetailObj.VideoResolution.Height;

                        if (radioButtonAdvancedOperationMode.Checked)
                        {
                            // GetVideoStreamCodec sends m_selectedVideoConfiguration, the profile
                            // 1 configuration, also from this profile 2 branch.
                            GetVideoStreamCodec();
                        }
                        else
                        {
                            // The request sends profile 2's own configuration, and its support
                            // list then becomes profile 2's list.
                            m_talneRo.GetVideoBasicProtocolSupport(m_identifier, m_selectedVideoConfiguration2);
                        }
                    }
                }
            }
            else
            {
                // On failure only the detail object is cleared; the selected-value fields and the
                // routing flags keep their earlier values.
                m_onvifVideoConfigurationDetailObj = null;
            }
        }

        /// <summary>
        /// Get Onvif Video basic protocl configuration detaiset event
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="isSuccess"></param>
        /// <param name="protocolSupportList"></param>
        private void m_talneRo_OnGetVideoBasicProtocolSupportEvent(string identifier, bool isSuccess, TalneRo.OnvifErrorInfo errorInfo, List<bool> protocolSupportList)
        {
            if (isSuccess)
            {
                // A non-null m_onvifSettingFileSettings overrides the device's answer: the list is
                // refilled so exactly one protocol is allowed, in the order TCP, HTTP, UDP that
                // UpdateGUIConnectionMode reads. HTTP, for example, gives false, true, false.
                if (this.m_onvifSettingFileSettings != null)
                {
                    // The event's own list object is emptied and refilled in place, so that same
                    // object is what gets stored below.
                    protocolSupportList.Clear();
                    if (m_onvifSettingFileSettings.ConnectionMode == ConnectionModes.HTTP)
                    {
                        protocolSupportList.Add(false);
                        protocolSupportList.Add(true);
                        protocolSupportList.Add(false);
                    }
                    else if (m_onvifSettingFileSettings.ConnectionMode == ConnectionModes.UDP)
                    {
                        protocolSupportList.Add(false);
                        protocolSupportList.Add(false);
                        protocolSupportList.Add(true);
                    }
                    else
                    {
                        // Any mode other than HTTP or UDP, TCP included, allows only TCP.
                        protocolSupportList.Add(true);
                        protocolSupportList.Add(false);
                        protocolSupportList.Add(false);
                    }
                }

                // In the collecting pass each list is appended to m_protocolSupportListList and
                // one waiter released, as with the detail replies.
                if (m_isUpdateVideoConfigGUI)
                {
                    m_protocolSupportListList.Add(protocolSupportList);
                    this.m_videoConfigAutoResetEvent.Set();
                }
                else
                {
                    if (m_isRequestingProfile1)
                    {
                        // Profile 1 is done: its list is stored, the selectors re-enabled, its
                        // progress bar hidden and its controls filled from the m_selected fields
                        // set by the detail reply.
                        m_protocolSupportList = protocolSupportList;
                        panelProfile1CMode.Enabled = true;
                        panelProfile2CMode.Enabled = true;
                        comboBoxVideoConfig.Enabled = true;
                        comboBoxVideoConfig2.Enabled = true;
                        progressBarProfile1.Visible = false;
                        UpdateGUIStreamCodec();
                        UpdateGUIRangeDetail();
                        UpdateGUIOtherDetail();
                        UpdateGUIConnectionMode();                       

                        // Clearing this flag before the chained request makes the profile 2 reply
                        // take the else branch; m_isNeedToGetAllProfiles is cleared too, so the
                        // chain to profile 2 runs once per configuration load.
                        m_isRequestingProfile1 = false;

                        if (m_isNeedToGetAllProfiles)
                        {
                            m_isNeedToGetAllProfiles = false;
                            // The profile 2 reply comes back through the details handler and then
                            // into this handler's else branch.
                            m_talneRo.GetVideoConfigDetail(m_identifier, m_selectedVideoConfiguration2, radioButtonBasicOperationMode.Checked ? OnvifOperationModes.Basic : OnvifOperationModes.Advanced);
                        }
                    }
                    else
                    {
                        m_protocolSupportList2 = protocolSupportList;
                        panelProfile1CMode.Enabled = true;
                        panelProfile2CMode.Enabled = true;
                        comboBoxVideoConfig.Enabled = true;
                        comboBoxVideoConfig2.Enabled = true;
                        progressBarProfile2.Visible = false;
                        // Setting the flag back means the next detail reply is again treated as
                        // profile 1.
                        m_isRequestingProfile1 = true;
                        UpdateGUIStreamCodec2();
                        UpdateGUIRangeDetail2();
                        UpdateGUIOtherDetail2();
                        UpdateGUIConnectionMode2();
                        // Connected is set only after both profiles are loaded, and SaveSiteInfo
                        // follows only when the OK button started this connect.
                        GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Connected);
                        if (m_isOKbuttonClicked)
                        {
                            SaveSiteInfo();
                        }
                    }
                }
            }
            else
            {
                // A failed protocol request only changes the status; m_isOKbuttonClicked and the
                // routing flags stay as they were.
                GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);
            }
        }

        /// <summary>
        /// Update GUI Connection Mode
        /// </summary>
        private void UpdateGUIConnectionMode()
        {
            // Each button is enabled from its own entry only if the list is long enough: index 0
            // is TCP, 1 HTTP, 2 UDP.
            if (m_protocolSupportList.Count > 0)
            {
                radioButtonProfile1Tcp.Enabled = m_protocolSupportList[0];
            }
            if (m_protocolSupportList.Count > 1)
            {
                radioButtonProfile1Http.Enabled = m_protocolSupportList[1];
            }
            if (m_protocolSupportList.Count > 2)
            {
                radioButtonProfile1Udp.Enabled = m_protocolSupportList[2];
            }

            // The loops below read all three entries without length checks, so the list needs at
            // least three elements or ArgumentOutOfRangeException is thrown.
            RadioButton[] connectMode = { radioButtonProfile1Tcp, radioButtonProfile1Http, radioButtonProfile1Udp };

            // If the checked button's protocol is unsupported, the first supported one in TCP,
            // HTTP, UDP order is checked instead; e.g. false, true, true with TCP checked moves to
            // HTTP. A supported choice, no checked button, or no supported protocol leaves the
            // selection alone.
            bool isNoneSelected = false;
            for (int i = 0; i < connectMode.Length; i++)
            {
                if (!m_protocolSupportList[i] && connectMode[i].Checked)
                {
                    isNoneSelected = true;
                    break;
                }
            }
            if (isNoneSelected)
            {
                for (int i = 0; i < connectMode.Length; i++)
                {
                    if (m_protocolSupportList[i])
                    {
                        connectMode[i].Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Update GUI2 Connection Mode
        /// </summary>
        private void UpdateGUIConnectionMode2()
        {
            // Same as profile 1, for the profile 2 buttons and m_protocolSupportList2: index 0 is
            // TCP, 1 HTTP, 2 UDP.
            if (m_protocolSupportList2.Count > 0)
            {
                radioButtonProfile2Tcp.Enabled = m_protocolSupportList2[0];
            }
            if (m_protocolSupportList2.Count > 1)
            {
                radioButtonProfile2Http.Enabled = m_protocolSupportList2[1];
            }
            if (m_protocolSupportList2.Count > 2)
            {
                radioButtonProfile2Udp.Enabled = m_protocolSupportList2[2];
            }

            RadioButton[] connectMode = { radioButtonProfile2Tcp, radioButtonProfile2Http, radioButtonProfile2Udp };

            // Same fallback as profile 1, and likewise m_protocolSupportList2 needs at least three
            // entries for these loops.
            bool isNoneSelected = false;
            for (int i = 0; i < connectMode.Length; i++)
            {
                if (!m_protocolSupportList2[i] && connectMode[i].Checked)
                {
                    isNoneSelected = true;
                    break;
                }
            }
            if (isNoneSelected)
            {
                for (int i = 0; i < connectMode.Length; i++)
                {
                    if (m_protocolSupportList2[i])
                    {
                        connectMode[i].Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Get video stream codec capability
        /// </summary>
        private void GetVideoStreamCodec()
        {
            // The reply lands in talneRo_OnGetVideoConfigurationStreamCodecEvent.
            m_talneRo.GetVideoStreamCodec(m_identifier, m_selectedVideoConfiguration);
        }

        /// <summary>
        /// Get on vif video configuation stream codec
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="isSuccess"></param>
        /// <param name="videoConfigurationStreamCodecObj"></param>
        private void talneRo_OnGetVideoConfigurationStreamCodecEvent(string identifier, bool isSuccess, TalneRo.VideoConfigurationStreamCodecObj videoConfigurationStreamCodecObj)
        {
            if (isSuccess)
            {
                // UpdateGUIStreamCodec runs before GetVideoConfigRange because it may replace
                // m_selectedCodec and m_selectedProfile with the first available entry, and the
                // range request sends those fields.
                m_onvifVideoConfigurationStreamCodecObj = videoConfigurationStreamCodecObj;
                UpdateGUIStreamCodec();
                GetVideoConfigRange();
            }
            else
            {
                // On failure the range request is not sent, so this Advanced chain stops here.
                m_onvifVideoConfigurationStreamCodecObj = null;
            }
        }

        /// <summary>
        /// Get Video range configuration
        /// </summary>
        private void GetVideoConfigRange()
        {
            // Range details are asked for the current profile 1 configuration, stream, codec and
            // profile.
            m_talneRo.GetVideoRangeDetail(m_identifier, m_selectedVideoConfiguration, m_selectedStream, m_selectedCodec, m_selectedProfile);
        }

        /// <summary>
        /// Get onvif video configuration range detail event
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="isSuccess"></param>
        /// <param name="videoConfigurationRangeDetails"></param>
        private void talneRo_OnGetVideoConfigurationRangeDetailsEvent(string identifier, bool isSuccess, TalneRo.OnvifVideoConfigurationRangeDetailsObj videoConfigurationRangeDetails)
        {
            if (isSuccess)
            {
                // Last step of the Advanced chain: the panel and other-info button become usable,
                // the site is saved if OK started the connect, and only then is the status set to
                // Connected.
                m_onvifVideoConfigurationRangeDetailsObj = videoConfigurationRangeDetails;
                UpdateGUIRangeDetail();
                panelVideoConfig.Enabled = true;
                btnOtherInfo.Enabled = true;
                if (m_isOKbuttonClicked)
                {
                    SaveSiteInfo();
                }
                GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Connected);
            }
            else
            {
                // A failed range reply disables the panel and button but leaves the connection
                // status unchanged.
                m_onvifVideoConfigurationRangeDetailsObj = null;
                panelVideoConfig.Enabled = false;
                btnOtherInfo.Enabled = false;
            }
        }
        #endregion
        #region GUI related

        /// <summary>
        /// GUI update site obj
        /// </summary>
        private void GUIUpdateDeviceInfo()
        {
            // Labels come straight from m_deviceinfo, so it must be set first, as
            // talneRo_OnGetDeviceInfoEvent does.
            this.labelManufacturer.Text = m_deviceinfo.Manufacturer;
            this.labelModel.Text = m_deviceinfo.Model;
            this.labelSerialNo.Text = m_deviceinfo.SerialNumber;
        }

        /// <summary>
        /// Update GUI for video configuration
        /// </summary>
        private bool UpdateGUIVideoConfig()
        {
            // All four lists are rebuilt with the same names in the same order, so an index into
            // any of them is also an index into m_videoConfig.
            bool isNeedToRetrieveDetail = true;
            ddlVideoConfig.Items.Clear();
            ddlVideoConfig2.Items.Clear();
            comboBoxVideoConfig.Items.Clear();
            comboBoxVideoConfig2.Items.Clear();
            for (int i = 0; i < m_videoConfig.Count; i++)
            {
                ddlVideoConfig.Items.Add(m_videoConfig[i].ToString());
                ddlVideoConfig2.Items.Add(m_videoConfig[i].ToString());
                comboBoxVideoConfig.Items.Add(m_videoConfig[i].ToString());
                comboBoxVideoConfig2.Items.Add(m_videoConfig[i].ToString());
            }

            if (m_videoConfig.Count > 0)
            {
                // A saved profile 1 name is looked up by exact text; if it is not among the
                // configurations, index 0 is used.
                if (!string.IsNullOrEmpty(m_onvifSiteItem.SiteObj.OnvifConfig.Name))
                {
                    bool isFound = false;
                    for (int i = 0; i < comboBoxVideoConfig.Items.Count; i++)
                    {
                        if (comboBoxVideoConfig.Items[i].ToString() == m_onvifSiteItem.SiteObj.OnvifConfig.Name)
                        {
                            ddlVideoConfig.SelectedIndex = i;
                            comboBoxVideoConfig.SelectedIndex = i;
                            m_selectedVideoConfiguration = m_videoConfig[i];
                            isFound = true;
                            break;
                        }
                    }
                    if (!isFound)
                    {
                        ddlVideoConfig.SelectedIndex = 0;
                        comboBoxVideoConfig.SelectedIndex = 0;
                        m_selectedVideoConfiguration = m_videoConfig[0];
                    }
                }
                else
                {
                    // With no saved name the worker is started and false returned, so the caller
                    // sends no detail request; RunWorkerAsync throws InvalidOperationException if
                    // the worker is still busy.
                    m_bwVideoConfig.RunWorkerAsync();
                    isNeedToRetrieveDetail = false;
                }

                // Profile 2 uses the saved Name2 if present, index 0 if that name is missing,
                // otherwise the second configuration when there are two or more, otherwise the
                // first. E.g. A, B, C with no saved Name2 gives B; a lone A gives A for both
                // profiles.
                if (!string.IsNullOrEmpty(m_onvifSiteItem.SiteObj.OnvifConfig.Name2))
                {
                    bool bFound = false;
                    for (int i = 0; i < comboBoxVideoConfig2.Items.Count; i++)
                    {
                        if (comboBoxVideoConfig2.Items[i].ToString() == m_onvifSiteItem.SiteObj.OnvifConfig.Name2)
                        {
                            ddlVideoConfig2.SelectedIndex = i;
                            comboBoxVideoConfig2.SelectedIndex = i;
                            m_selectedVideoConfiguration2 = m_videoConfig[i];
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        ddlVideoConfig2.SelectedIndex = 0;
                        comboBoxVideoConfig2.SelectedIndex = 0;
                        m_selectedVideoConfiguration2 = m_videoConfig[0];
                    }
                }
                else if (m_videoConfig.Count >= 2)
                {
                    ddlVideoConfig2.SelectedIndex = 1;
                    comboBoxVideoConfig2.SelectedIndex = 1;
                    m_selectedVideoConfiguration2 = m_videoConfig[1];
                }
                else
                {
                    ddlVideoConfig2.SelectedIndex = 0;
                    comboBoxVideoConfig2.SelectedIndex = 0;
                    m_selectedVideoConfiguration2 = m_videoConfig[0];
                }
            }
            // For an empty m_videoConfig nothing is selected and true is returned, but the caller
            // only calls this with a non-empty list.
            return isNeedToRetrieveDetail;
        }

        /// <summary>
        /// Update GUI for Stream Codec
        /// </summary>
        private void UpdateGUIStreamCodec()
        {
            // Advanced mode fills the lists from m_onvifVideoConfigurationStreamCodecObj, which
            // must be non-null here; Basic mode shows only the values read from the device.
            if (radioButtonAdvancedOperationMode.Checked)
            {

                ddlVideoStream.Items.Clear();
                ddlVideoCodec.Items.Clear();
                ddlCodecProfile.Items.Clear();

                for (int i = 0; i < m_onvifVideoConfigurationStreamCodecObj.VideoStreamList.Count; i++)
                {
                    ddlVideoStream.Items.Add(m_onvifVideoConfigurationStreamCodecObj.VideoStreamList[i].ToString());
                }

                if (ddlVideoStream.Items.Count > 0)
                {
                    ddlVideoStream.Enabled = true;
                    // A saved stream missing from the list falls back to index 0, but
                    // m_selectedStream itself is not rewritten, unlike codec and profile below.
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

                HandleOnvifFixedSettingsForCodecs();


                for (int i = 0; i < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count; i++)
                {
                    ddlVideoCodec.Items.Add(m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].Codec);
                }

                if (ddlVideoCodec.Items.Count > 0)
                {
                    ddlVideoCodec.Enabled = true;
                    // Falling back to the first codec also rewrites m_selectedCodec, which must
                    // happen before the profile loop that filters by it.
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

                // Only profiles of codec entries whose name equals m_selectedCodec are listed;
                // with two codec entries, only the matching one contributes profiles.
                for (int i = 0; i < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count; i++)
                {
                    for (int j = 0; j < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].ProfileList.Count; j++)
                    {
                        if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].Codec == m_selectedCodec)
                        {
                            ddlCodecProfile.Items.Add(m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].ProfileList[j].ToString());
                        }
                    }
                }

                if (ddlCodecProfile.Items.Count > 0)
                {
                    ddlCodecProfile.Enabled = true;
                    if (ddlCodecProfile.Items.Contains(m_selectedProfile))
                    {
                        ddlCodecProfile.SelectedItem = m_selectedProfile;
                    }
                    else
                    {
                        // The first profile becomes the selection when the saved one is not
                        // offered, and m_selectedProfile is rewritten to match.
                        ddlCodecProfile.SelectedIndex = 0;
                        m_selectedProfile = ddlCodecProfile.SelectedItem.ToString();
                    }
                }
                else
                {
                    ddlCodecProfile.Enabled = false;
                }
            }
            else
            {
                // In Basic mode each list holds one item, the current selection, and is disabled
                // so it can only display it.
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

        }

        /// <summary>
        /// Update GUI for Stream Codec
        /// </summary>
        private void UpdateGUIStreamCodec2()
        {
            if (radioButtonAdvancedOperationMode.Checked)
            {
                ddlVideoStream2.Items.Clear();
                ddlVideoCodec2.Items.Clear();
                ddlCodecProfile2.Items.Clear();

                // Profile 2 reads the same capability object as profile 1, which the codec reply
                // fills from the profile 1 configuration request.
                for (int i = 0; i < m_onvifVideoConfigurationStreamCodecObj.VideoStreamList.Count; i++)
                {
                    ddlVideoStream2.Items.Add(m_onvifVideoConfigurationStreamCodecObj.VideoStreamList[i].ToString());
                }

                if (ddlVideoStream2.Items.Count > 0)
                {
                    ddlVideoStream2.Enabled = true;
                    if (ddlVideoStream2.Items.Contains(m_selectedStream2))
                    {
                        ddlVideoStream2.SelectedItem = m_selectedStream2;
                    }
                    else
                    {
                        ddlVideoStream2.SelectedIndex = 0;
                    }
                }
                else
                {
                    ddlVideoStream2.Enabled = false;
                }

                HandleOnvifFixedSettingsForCodecs();

                for (int i = 0; i < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count; i++)
                {
                    ddlVideoCodec2.Items.Add(m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].Codec);
                }

                if (ddlVideoCodec2.Items.Count > 0)
                {
                    ddlVideoCodec2.Enabled = true;
                    // As for profile 1, falling back to the first codec rewrites m_selectedCodec2
                    // before the profile loop filters by it.
                    if (ddlVideoCodec2.Items.Contains(m_selectedCodec2))
                    {
                        ddlVideoCodec2.SelectedItem = m_selectedCodec2;
                    }
                    else
                    {
                        ddlVideoCodec2.SelectedIndex = 0;
                        m_selectedCodec2 = ddlVideoCodec2.SelectedItem.ToString();
                    }

                }
                else
                {
                    ddlVideoCodec2.Enabled = false;
                }

                for (int i = 0; i < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count; i++)
                {
                    for (int j = 0; j < m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].ProfileList.Count; j++)
                    {
                        if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].Codec == m_selectedCodec2)
                        {
                            ddlCodecProfile2.Items.Add(m_onvifVideoConfigurationStreamCodecObj.VideoCodecList[i].ProfileList[j].ToString());
                        }
                    }
                }

                if (ddlCodecProfile2.Items.Count > 0)
                {
                    ddlCodecProfile2.Enabled = true;
                    if (ddlCodecProfile2.Items.Contains(m_selectedProfile2))
                    {
                        ddlCodecProfile2.SelectedItem = m_selectedProfile2;
                    }
                    else
                    {
                        ddlCodecProfile2.SelectedIndex = 0;
                        m_selectedProfile2 = ddlCodecProfile2.SelectedItem.ToString();
                    }
                }
                else
                {
                    ddlCodecProfile2.Enabled = false;
                }
            }
            else
            {
                // In Basic mode each profile 2 list holds only its current selection and is
                // disabled.
                ddlVideoStream2.Items.Clear();
                ddlVideoCodec2.Items.Clear();
                ddlCodecProfile2.Items.Clear();
                ddlVideoStream2.Items.Add(m_selectedStream2);
                ddlVideoCodec2.Items.Add(m_selectedCodec2);
                ddlCodecProfile2.Items.Add(m_selectedProfile2);

                if (ddlVideoStream2.Items.Count > 0)
                {
                    ddlVideoStream2.Enabled = false;
                    if (ddlVideoStream2.Items.Contains(m_selectedStream2))
                    {
                        ddlVideoStream2.SelectedItem = m_selectedStream2;
                    }
                    else
                    {
                        ddlVideoStream2.SelectedIndex = 0;
                    }
                }
                else
                {
                    ddlVideoStream2.Enabled = false;
                }

                if (ddlVideoCodec2.Items.Count > 0)
                {
                    ddlVideoCodec2.Enabled = false;
                    if (ddlVideoCodec2.Items.Contains(m_selectedCodec2))
                    {
                        ddlVideoCodec2.SelectedItem = m_selectedCodec2;
                    }
                    else
                    {
                        ddlVideoCodec2.SelectedIndex = 0;
                        m_selectedCodec2 = ddlVideoCodec2.SelectedItem.ToString();
                    }

                }
                else
                {
                    ddlVideoCodec2.Enabled = false;
                }

                if (ddlCodecProfile2.Items.Count > 0)
                {
                    ddlCodecProfile2.Enabled = false;
                    if (ddlCodecProfile2.Items.Contains(m_selectedProfile2))
                    {
                        ddlCodecProfile2.SelectedItem = m_selectedProfile2;
                    }
                    else
                    {
                        ddlCodecProfile2.SelectedIndex = 0;
                        m_selectedProfile2 = ddlCodecProfile2.SelectedItem.ToString();
                    }
                }
                else
                {
                    ddlCodecProfile2.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Update GUI for Range detail
        /// </summary>
        private void UpdateGUIOtherDetail()
        {
            // Shows the "WxH" text built by the details handler for profile 1.
            this.lblVideoRes.Text = m_selectedResolution;
        }

        /// <summary>
        /// Update GUI2 for Range detail
        /// </summary>
        private void UpdateGUIOtherDetail2()
        {
            // Shows the "WxH" text built by the details handler for profile 2.
            this.lblVideoRes2.Text = m_selectedResolution2;
        }
        #endregion
    }
}
