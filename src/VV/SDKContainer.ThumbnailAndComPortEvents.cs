/*
 * Handles the video SDK's asynchronous callbacks for one SDK container and turns them into the
 * container's own events. Thumbnail handlers pull the image and its metadata from the live or
 * playback SDK instance, strip an optional footer and parse the SDK's fixed-layout timestamp.
 * Analytics-area, audio, account and com-port handlers unpack the SDK's bit masks, point lists and
 * delimited strings into shared fields and per-call objects before raising events. Shared state
 * includes m_camNameList (filled by the long camera-name callback and read by the com-port
 * run-time handler), m_currentAudioSetting, m_garraRexAccountRight and
 * m_comPortRunTimeDataHistory.
 */
using AxObneTro;

using CommonClass;
namespace VV
{
    using System;
    using System.IO;
    using System.Timers;
    using AxMeldeLin;
    using System.Windows.Forms;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.Win32;
	using System.Drawing;
    using VV.Face;
    public partial class SDKContainer
    {
        #region SDK Events
        /// <summary>
        /// Live-view thumbnail callback: when the face overlay is on, fetches the thumbnail for
        /// this container's camera and raises m_onLiveThumbnailReceivedEvent with the decoded
        /// image, its timestamp and the footer info.
        /// </summary>
        private void SDKContainer_TS_on_playback_thumbnail_received_event(object sender, _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEvent e)
        {
            try
            {
                // The filters run in order: overlay off, another camera, a negative camera number
                // (the only case that is logged), then a container that is not the live SDK type.
                if (!m_isShowFaceOnVideo)
                {
                    return;
                }

                if (e.cam_num != m_camIndex)
                {
                    return;
                }

                if (e.cam_num < 0)
                {
                    MelveTix.AsyncLogWriter.logError(this, "Playback thumbnail cam_num incorrect=" + e.cam_num);
                    return;
                }

                if (m_sdkType != Type.GarraRexVMS)
                {
                    return;
                }

                // These locals are only initial values; TS_get_playback_thumbnail overwrites them
                // through its ref parameters together with the returned image object.
                short rtnCode = 0;
                string dateTimeStr = "";
                string camName = "";
                uint startBlockNum = 0;
                ushort imageType = 0;
                ushort camResolution = 0;
                ushort thumbnailType = 0;

                uint imageWidth = 0;
                ushort errorState = 0;
               

                object image = GarraRexVMSSDK().TS_get_playback_thumbnail(e.cam_num, ref rtnCode, ref dateTimeStr, ref camName, ref startBlockNum, ref imageType, ref camResolution, ref thumbnailType, ref imageWidth, ref errorState);
                MelveTix.AsyncLogWriter.logMessage(this, "Live image,e.cam_num=" + e.cam_num + ",camResolution=" + camResolution + ",rtnCode=" + rtnCode + ",state=" + errorState);

                try
                {
                    // Stays as the current time when no usable image arrives, so the event still
                    // gets a timestamp in that case.
                    DateTime dateTime = DateTime.Now;
                    Face.NetFrameFooterInfo netFrameFooterInfoReceived = new NetFrameFooterInfo();

                    Image imageNew = null;

                    // A null image or a negative return code skips decoding, and the event is
                    // raised with a null image and an empty footer object.
                    if (image != null && rtnCode >= 0)
                    {
                        byte[] imageBytes = (byte[])image;

                        // UnPacket tries to read footer info from the tail of the buffer; a result
                        // of zero or less means no footer, and the whole buffer is the image.
                        int error = netFrameFooterInfoReceived.UnPacket(imageBytes, imageBytes.Length);
                        if (error <= 0)
                        {
                            //some okay images does not have footer info
                            using (var ms = new MemoryStream(imageBytes))
                            {
                                // Image.FromStream needs its stream to stay open, so the image is
                                // copied into a new Bitmap before the stream is disposed.
                                using (var img = Image.FromStream(ms))
                                {
                                    imageNew = new Bitmap(img);
                                }

                                // dateTimeStr is fixed-width "HH:mm:ss dd/MM/yyyy", so each field
                                // is read by offset: 0 hour, 3 minute, 6 second, 9 day, 12 month,
                                // 15 a four-digit year. For example, "10:36:35 08/10/2015" gives 8
                                // October 2015 10:36:35. A shorter or differently laid out string
                                // throws here and is caught below, so m_onLiveThumbnailReceivedEvent is not raised.
                                int hour = int.Parse(dateTimeStr.Substring(0, 2));
                                int minute = int.Parse(dateTimeStr.Substring(3, 2));
                                int second = int.Parse(dateTimeStr.Substring(6, 2));
                                int day = int.Parse(dateTimeStr.Substring(9, 2));
                                int month = int.Parse(dateTimeStr.Substring(12, 2));
                                int year = int.Parse(dateTimeStr.Substring(15, 4));
                                //10:36:35 08/10/2015
                                dateTime = new DateTime(year, month, day, hour, minute, second);
                            }
                        }
                        else
                        {
                            //remove footer in imagem using MemoryStream and copy footer into array
                            int footerSize = netFrameFooterInfoReceived.GetFooterSize();
                            MelveTix.AsyncLogWriter.logMessage(this, "SDKContainer_TS_on_playback_thumbnail_received_event, footer got,footerSize=" + footerSize);
                            // Only the bytes before the footer are decoded; for example, a
                            // 50000-byte buffer with a 64-byte footer gives a stream over bytes 0
                            // to 49935.
                            int imageLen = imageBytes.Length - footerSize;
                            using (var ms = new MemoryStream(imageBytes, 0, imageLen))
                            {
                                using (var img = Image.FromStream(ms))
                                {
                                    imageNew = new Bitmap(img);
                                }

                                //10:36:35 08/10/2015
                                int hour = int.Parse(dateTimeStr.Substring(0, 2));
                                int minute = int.Parse(dateTimeStr.Substring(3, 2));
                                int second = int.Parse(dateTimeStr.Substring(6, 2));
                                int day = int.Parse(dateTimeStr.Substring(9, 2));
                                int month = int.Parse(dateTimeStr.Substring(12, 2));
                                int year = int.Parse(dateTimeStr.Substring(15, 4));
                                dateTime = new DateTime(year, month, day, hour, minute, second);
                            }
                            
                            byte[] newFooter = new byte[footerSize];
                            Array.Copy(imageBytes, imageLen, newFooter, 0, footerSize);

                        }

                    }

                    // The ushort codes from the SDK are cast straight to the thumbnail enums with
                    // no range check.
                    if (m_onLiveThumbnailReceivedEvent != null)
                    {
                        m_onLiveThumbnailReceivedEvent(this, SiteID, e.cam_num, imageNew, rtnCode, dateTime, camName, startBlockNum, (PlaybackThumbnailImageTypes)imageType, (PlaybackThumbnailImageResolutions)camResolution, (ThumbnailType)thumbnailType, imageWidth, netFrameFooterInfoReceived, errorState);
                    }
                  
                }
                catch (Exception ex)
                {
                    MelveTix.AsyncLogWriter.logCatch(this, ex);
                }
                
            }
            catch (Exception ex)
            {
                // Catches failures from the SDK call itself, such as when GarraRexVMSSDK() or
                // TS_get_playback_thumbnail throws.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Builds an AnalyticAreaInfo for a missing-object area on this container's camera and adds
        /// it to the frame panel, with the enabled flag taken from the VA manager.
        /// </summary>
        private void SDKContainer_TS_on_missing_object_area_received(object sender, _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEvent e)
        {
            if (CamIndex == e.cam_id)
            {
                AnalyticAreaInfo missingObjArea = new AnalyticAreaInfo();
                missingObjArea.setCamId(e.cam_id);
                missingObjArea.setAreaId(e.area_id);
                missingObjArea.setNumOfPoints(e.number_of_points);
                missingObjArea.setEnabled(m_framePanelCtrl.GetVAManager().getVAEnabled((byte)VAManager.AnalyticTypes.MissingObject));

                // The SDK passes up to twelve points as separate fields, packed here as x,y pairs
                // so that point n sits at indices 2(n-1) and 2(n-1)+1.
                double[] allPoints = { e.point1_x, e.point1_y, e.point2_x, e.point2_y, e.point3_x, e.point3_y, e.point4_x, e.point4_y, e.point5_x,
                    e.point5_y, e.point6_x, e.point6_y, e.point7_x, e.point7_y, e.point8_x, e.point8_y, e.point9_x, e.point9_y, e.point10_x, e.point10_y,
                    e.point11_x, e.point11_y, e.point12_x, e.point12_y 	};

                // Reads number_of_points pairs; for 3 points i takes 0, 2 and 4, adding point1,
                // point2 and point3.
                for (int i = 0; i < (e.number_of_points * 2); i += 2)
                {
                    missingObjArea.addPointToList(allPoints[i], allPoints[i + 1]);
                }

                m_framePanelCtrl.addMissingObjectAreaToList(missingObjArea);

            }
        }

        /// <summary>
        /// Same as the missing-object handler but for intrusion areas, and an area with no points
        /// is still added to the frame panel.
        /// </summary>
        private void SDKContainer_TS_on_intrusion_area_received(object sender, _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEvent e)
        {
            if (CamIndex == e.cam_id)
            {
                AnalyticAreaInfo intrusionArea = new AnalyticAreaInfo();
                intrusionArea.setCamId(e.cam_id);
                intrusionArea.setAreaId(e.area_id);
                intrusionArea.setNumOfPoints(e.number_of_points);
                intrusionArea.setEnabled(m_framePanelCtrl.GetVAManager().getVAEnabled((byte)VAManager.AnalyticTypes.Intrusion));
                // With zero points the point list is cleared instead, so the area added carries an
                // empty outline.
                if (e.number_of_points > 0)
                {
                    double[] allPoints = { e.point1_x, e.point1_y, e.point2_x, e.point2_y, e.point3_x, e.point3_y, e.point4_x, e.point4_y, e.point5_x,
                    e.point5_y, e.point6_x, e.point6_y, e.point7_x, e.point7_y, e.point8_x, e.point8_y, e.point9_x, e.point9_y, e.point10_x, e.point10_y,
                    e.point11_x, e.point11_y, e.point12_x, e.point12_y 	};

                    for (int i = 0; i < (e.number_of_points * 2); i += 2)
                    {
                        intrusionArea.addPointToList(allPoints[i], allPoints[i + 1]);
                    }
                }
                else
                {
                    intrusionArea.m_pointList.Clear();
                }

                m_framePanelCtrl.addIntrusionAreaToList(intrusionArea);

            }
        }

        /// <summary>
        /// Line-crossing lines with no points, or for another camera, are dropped without adding
        /// anything.
        /// </summary>
        private void SDKContainer_TS_on_line_crossing_line_received(object sender, _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEvent e)
        {
            if (CamIndex == e.cam_id && e.total_number_of_points > 0)
            {
                LineCrossingLineInfo line = new LineCrossingLineInfo();
                line.setCamId(e.cam_id);
                line.setLineId(e.line_id);
                line.setTotalNumOfPoints(e.total_number_of_points);
                line.setDirection(e.direction);
                line.setEnabled(m_framePanelCtrl.GetVAManager().getVAEnabled((byte)VAManager.AnalyticTypes.LineCrossing));

                // Holds two endpoints as x,y pairs, read in the same pairwise loop as the area
                // handlers.
                double[] allPoints = {e.point1_x, e.point1_y, e.point2_x, e.point2_y 	};

                for (int i = 0; i < (e.total_number_of_points * 2); i += 2)
                {
                    line.addPointToList(allPoints[i], allPoints[i + 1]);
                }

                m_framePanelCtrl.addLineCrossingLineToList(line);

            }
        }

        /// <summary>
        /// Live-SDK fisheye association change; only the container's own camera is forwarded, with
        /// any positive is_associated mapped to true.
        /// </summary>
        private void SDKContainer_TS_on_associated_fisheye_changed(object sender, _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEvent e)
        {
            if (CamIndex == e.cam_id)
            {
                if (this.m_onAssociatedFishEyeEvent != null)
                {
                    this.m_onAssociatedFishEyeEvent(this, m_sdkIndex, e.cam_id, (e.is_associated > 0 ? true : false));
                }
            }
        }

        /// <summary>
        /// Playback-SDK variant, which forwards every camera without the CamIndex check.
        /// </summary>
        private void SDKContainer_TS_on_associated_fisheye_changed(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent e)
        {
            if (this.m_onAssociatedFishEyeEvent != null)
            {
                this.m_onAssociatedFishEyeEvent(this, m_sdkIndex, e.cam_id, (e.is_associated > 0 ? true : false));
            }
        }

        /// <summary>
        /// Reads both relay flags for the zero-based index idx and reports the switch as idx + 1
        /// together with m_maxNumOfSwitches; a failure in the manager calls is only logged.
        /// </summary>
        private void m_onvifInterfaceManagerEx_OnOnvifRelayStatusChangedEvent(object sender, int idx)
        {
            try
            {
                bool enable = m_onvifInterfaceManagerEx.GetRelayEnableStatus(idx);
                bool active = m_onvifInterfaceManagerEx.GetRelayActiveStatus(idx);;
                if (m_onSwitchStatusChangedEvent != null)
                {
                    m_onSwitchStatusChangedEvent(this, SDKIndex, (idx + 1), enable, active, this.m_maxNumOfSwitches);
                }
            }
            catch(Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Forwards the disk number and availability mask from the playback SDK unchanged.
        /// </summary>
        private void SDKContainer_TS_on_request_current_duplicated_rec_disk(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent e)
        {
            if (this.m_onRequestCurrentDuplicatedRecDiskEvent != null)
            {
                this.m_onRequestCurrentDuplicatedRecDiskEvent(this, e.disk_num, e.available_mask);
            }
        }

        /// <summary>
        /// After a PTZ driver download finishes, checks the temporary file and copies it into the
        /// shared PTZ driver folder under a name built from the driver's code.
        /// </summary>
        private void SDKContainer_TS_on_download_ptz_driver_completed(object sender, _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEvent e)
        {
            try
            {
                MelveTix.AsyncLogWriter.logMessage(this, "Downloaded PTZ driver=" + e.errorCode);

                // Any error code other than sdkRes_noError is only logged by the line above, and
                // nothing is copied.
                if (e.errorCode == (short)SDKConstDefine.sdkRes_noError)
                {
                    //go to temp folder to check if the driver file is valid
                    string downloadedDriverPath = m_lastDownloadedPTZDriverName + Path.DirectorySeparatorChar + "web_temp.ptz";
                    // m_lastDownloadedPTZDriverName is used as a directory, with the downloaded
                    // file expected inside it as web_temp.ptz.
                    PTZDriverManager.PTZDriver driver = PTZDriverManager.GetPTZDriver(downloadedDriverPath);
                    MelveTix.AsyncLogWriter.logMessage(this, "Downloaded PTZ driver name=" + driver.Name + ",code=" + driver.Code);

                    // An empty driver code means the file did not yield a usable driver, so it is
                    // neither copied nor announced.
                    if (driver.Code != "")
                    {
                        string ptzDriverFullPath =
                        EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar +
                        "sureSIGHTVV"
                        + Path.DirectorySeparatorChar +
                        "GarraRex_SDK" + Path.DirectorySeparatorChar +
                        "PTZ_Driver" + Path.DirectorySeparatorChar;

                        string ptzDriverFileName = driver.Code + ".ptz.zpt";
                        //copy temp file to actual folder
                        MelveTix.AsyncLogWriter.logMessage(this, "Copy the driver name=" + driver.Name + " to " + ptzDriverFullPath + ptzDriverFileName);

                        // Overwrites any existing driver file with the same code; a failed copy
                        // throws and is logged, and the event below is not raised.
                        File.Copy(downloadedDriverPath, ptzDriverFullPath + ptzDriverFileName, true);

                        if (this.m_onDownloadedPTZDriverEvent != null)
                        {
                            this.m_onDownloadedPTZDriverEvent(this, m_sdkIndex, m_siteID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Always goes to the live SDK instance, whatever m_sdkType is.
        /// </summary>
        public void ReloadPTZDriver()
        {
            GarraRexVMSSDK().TS_reload_ptz_driver();
        }

        /// <summary>
        /// Forwards the playback control's mouse-up position with this container's SDK index.
        /// </summary>
        private void SDKContainer_TS_on_mouse_left_up(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEvent e)
        {
            if (m_onMouseLeftUpEvent != null)
            {
                m_onMouseLeftUpEvent(this, e.x, e.y, m_sdkIndex);
            }
        }

        /// <summary>
        /// Drag-over is handled through the same path as a mouse move, using the drag position.
        /// </summary>
        private void SDKContainer_nxm_on_drag_over(object sender, AxMeldeLin._DGarraRex_VMSEvents_nxm_on_drag_overEvent e)
        {
            mouse_move_handler(sender, e.x, e.y);
        }

        /// <summary>
        /// Signals that the playback SDK has finished sending thumbnails for a request.
        /// </summary>
        private void SDKContainer_TS_on_playback_thumbnail_receive_ended_event(object sender, EventArgs e)
        {
            if (this.m_onRequestPlaybackThumbnailEndedEvent != null)
            {
                this.m_onRequestPlaybackThumbnailEndedEvent(this);
            }
        }

        /// <summary>
        /// Forwards the camera mask of a playback thumbnail request to the subscriber.
        /// </summary>
        private void SDKContainer_TS_on_request_playback_thumbnail_event(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent e)
        {
            if (this.m_onRequestPlaybackThumbnailEvent != null)
            {
                this.m_onRequestPlaybackThumbnailEvent(this, e.cam_mask);
            }
        }
        /// <summary>
        /// Playback counterpart of the live thumbnail handler. It has no face-overlay or
        /// camera-index filter, so every thumbnail with a non-negative camera number is read and
        /// forwarded to m_onPlaybackThumbnailReceivedEvent.
        /// </summary>
        private void SDKContainer_TS_on_playback_thumbnail_received_event(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent e)
        {
            try
            {
                if (e.cam_num < 0)
                {
                    MelveTix.AsyncLogWriter.logError(this, "Playback thumbnail cam_num incorrect=" + e.cam_num);
                    return;
                }

                // Only a container of the playback SDK type reads from GarraRexVMSPlaybackSDK();
                // other types ignore the callback.
                if (m_sdkType != Type.GarraRexVMSPlayback)
                {
                    return;
                }

                short rtnCode = 0;
                string dateTimeStr = "";
                string camName = "";
                uint startBlockNum = 0;
                ushort imageType = 0;
                ushort camResolution = 0;
                ushort thumbnailType = 0;

                uint imageWidth = 0;
                ushort errorState = 0;


                // The ref locals above receive the thumbnail metadata in the same way as in the
                // live handler.
                object image = GarraRexVMSPlaybackSDK().TS_get_playback_thumbnail(e.cam_num, ref rtnCode, ref dateTimeStr, ref camName, ref startBlockNum, ref imageType, ref camResolution, ref thumbnailType, ref imageWidth, ref errorState);
                MelveTix.AsyncLogWriter.logMessage(this, "Playback image,e.cam_num=" + e.cam_num + ",camResolution=" + camResolution + ",rtnCode=" + rtnCode + ",state=" + errorState);
                try
                {
                    // Defaults to the current time when there is no image or the return code is
                    // negative.
                    DateTime dateTime = DateTime.Now;
                    Face.NetFrameFooterInfo netFrameFooterInfoReceived = new NetFrameFooterInfo();

                    Image imageNew = null;

                    if (image != null && rtnCode >= 0)
                    {
                        byte[] imageBytes = (byte[])image;

                        // A result of zero or less means no footer was found, and the full buffer
                        // is decoded as the image.
                        int error = netFrameFooterInfoReceived.UnPacket(imageBytes, imageBytes.Length);
                        if (error <= 0)
                        {
                            //some okay images does not have footer info
                            using (var ms = new MemoryStream(imageBytes))
                            {
                                using (var img = Image.FromStream(ms))
                                {
                                    imageNew = new Bitmap(img);
                                }

                                // Fixed offsets of "HH:mm:ss dd/MM/yyyy", with the day before the
                                // month. A malformed string throws, the outer catch logs it, and
                                // m_onPlaybackThumbnailReceivedEvent is not raised.
                                int hour = int.Parse(dateTimeStr.Substring(0, 2));
                                int minute = int.Parse(dateTimeStr.Substring(3, 2));
                                int second = int.Parse(dateTimeStr.Substring(6, 2));
                                int day = int.Parse(dateTimeStr.Substring(9, 2));
                                int month = int.Parse(dateTimeStr.Substring(12, 2));
                                int year = int.Parse(dateTimeStr.Substring(15, 4));
                                //10:36:35 08/10/2015
                                dateTime = new DateTime(year, month, day, hour, minute, second);
                            }
                        }
                        else
                        {
                            //remove footer in imagem using MemoryStream and copy footer into array
                            int footerSize = netFrameFooterInfoReceived.GetFooterSize();
                            MelveTix.AsyncLogWriter.logMessage(this, "SDKContainer_TS_on_playback_thumbnail_received_event, footer got,footerSize=" + footerSize);
                            // The footer is assumed to sit at the end of the buffer, so the image
                            // length is the total minus the footer size.
                            int imageLen = imageBytes.Length - footerSize;
                            using (var ms = new MemoryStream(imageBytes, 0, imageLen))
                            {
                                using (var img = Image.FromStream(ms))
                                {
                                    imageNew = new Bitmap(img);
                                }

                                //10:36:35 08/10/2015
                                int hour = int.Parse(dateTimeStr.Substring(0, 2));
                                int minute = int.Parse(dateTimeStr.Substring(3, 2));
                                int second = int.Parse(dateTimeStr.Substring(6, 2));
                                int day = int.Parse(dateTimeStr.Substring(9, 2));
                                int month = int.Parse(dateTimeStr.Substring(12, 2));
                                int year = int.Parse(dateTimeStr.Substring(15, 4));
                                dateTime = new DateTime(year, month, day, hour, minute, second);
                            }

                            byte[] newFooter = new byte[footerSize];
                            Array.Copy(imageBytes, imageLen, newFooter, 0, footerSize);

                        }

                    }

                    // The playback event has no site ID argument, unlike the live thumbnail event.
                    if (m_onPlaybackThumbnailReceivedEvent != null)
                    {
                        m_onPlaybackThumbnailReceivedEvent(this, e.cam_num, imageNew, rtnCode, dateTime, camName, startBlockNum, (PlaybackThumbnailImageTypes)imageType, (PlaybackThumbnailImageResolutions)camResolution, (ThumbnailType)thumbnailType, imageWidth,netFrameFooterInfoReceived, errorState);
                    }

                
                }
                catch (Exception ex)
                {
                    MelveTix.AsyncLogWriter.logCatch(this, ex);
                }

            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Playback-SDK search completion: both Okay and NoFileFound count as success, so an empty
        /// search result is not reported as a failure.
        /// </summary>
        private void SDKContainer_TS_on_search_com_port_data_file_generated(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent e)
        {
            if (this.m_onSearchComPortDataReceivedEvent != null)
            {
                this.m_onSearchComPortDataReceivedEvent(m_sdkIndex, (e.result == (short)SearchResultTypes.Okay || e.result == (short)SearchResultTypes.NoFileFound) ? true : false);
            }
        }

        /// <summary>
        /// Unpacks each audio bit mask so that bit i sets or clears the flag for channel i across
        /// all Global.MAX_NUM_OF_CAMERA channels.
        /// </summary>
        private void SDKContainer_TS_on_audio_source_settings_received(object sender, _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEvent e)
        {
            for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
            {
                // Each flag is set or cleared on every pass, so values from an earlier callback
                // are always overwritten.
                if ((e.audio_reception_channel_installed & (1 << i)) > 0)
                {
                    m_currentAudioSetting.audioReceptionInstalled[i] = true;
                }
                else
                {
                    m_currentAudioSetting.audioReceptionInstalled[i] = false;
                }

                if ((e.audio_reception_channel_internal & (1 << i)) > 0)
                {
                    m_currentAudioSetting.audioReceptionInternal[i] = true;
                }
                else
                {
                    m_currentAudioSetting.audioReceptionInternal[i] = false;
                }

                if ((e.audio_reception_channel_external & (1 << i)) > 0)
                {
                    m_currentAudioSetting.audioReceptionExternal[i] = true;
                }
                else
                {
                    m_currentAudioSetting.audioReceptionExternal[i] = false;
                }

                if ((e.audio_pa_channel_installed & (1 << i)) > 0)
                {
                    m_currentAudioSetting.paInstalled[i] = true;
                    // Only written when a bit is set, so after the loop it holds the highest
                    // installed PA channel plus one; mask 0b101 sets channels 0 and 2 and gives 3.
                    m_currentAudioSetting.maxPAChannel = (short)(i + 1);
                }
                else
                {
                    m_currentAudioSetting.paInstalled[i] = false;
                }

                if ((e.audio_pa_channel_internal & (1 << i)) > 0)
                {
                    m_currentAudioSetting.paInternal[i] = true;
                }
                else
                {
                    m_currentAudioSetting.paInternal[i] = false;
                }

                if ((e.audio_pa_channel_external & (1 << i)) > 0)
                {
                    m_currentAudioSetting.paExternal[i] = true;
                }
                else
                {
                    m_currentAudioSetting.paExternal[i] = false;
                }

                if ((e.audio_pa_channel_quality & (1 << i)) > 0)
                {
                    m_currentAudioSetting.paQualityHigh[i] = true;
                }
                else
                {
                    m_currentAudioSetting.paQualityHigh[i] = false;
                }
            }

            // When no PA bit was set and the value left over is zero or less, at least one PA
            // channel is still reported.
            if (m_currentAudioSetting.maxPAChannel <= 0)
            {
                m_currentAudioSetting.maxPAChannel = 1;
            }

            // With no PA installed, PA is disabled, but channel 0 is still marked installed and
            // internal so that one default channel exists.
            if (e.audio_pa_channel_installed == 0)
            {
                m_currentAudioSetting.paEnable = false;
                m_currentAudioSetting.paInstalled[0] = true;
                m_currentAudioSetting.paInternal[0] = true;
            }
            else
            {
                m_currentAudioSetting.paEnable = true;
            }
        }
        /// <summary>
        /// Replaces m_camNameList with the newline-separated names; a null list keeps the previous
        /// names, and the event is raised either way.
        /// </summary>
        private void SDKContainer_TS_on_cam_name_long_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent e)
        {
            if (e.descriptionList != null)
            {
                m_camNameList = e.descriptionList.Split('\n');
            }

            if (this.m_onCamNameReceivedEvent != null)
            {
                m_onCamNameReceivedEvent(this, m_sdkIndex, m_camNameList);
            }
        }

        /// <summary>
        /// A status of 1 means another party is using PA; it is kept in the audio settings and
        /// forwarded.
        /// </summary>
        private void SDKContainer_TS_on_remote_pa_status_received(object sender, _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEvent e)
        {
            m_currentAudioSetting.isPAUsingByOthers = (e.status == 1) ? true : false;

            if (this.m_onPAStateChangedEvent != null)
            {
                this.m_onPAStateChangedEvent(this, m_sdkIndex, (e.status == 1) ? true : false);
            }
        }

        /// <summary>
        /// Casts the SDK's HDD status code to HDDStatus with no range check.
        /// </summary>
        private void SDKContainer_TS_on_hdd_state_changed(object sender, _DGarraRex_VMSEvents_TS_on_hdd_state_changedEvent e)
        {
            if (this.m_onHDDStateChangedEvent != null)
            {
                this.m_onHDDStateChangedEvent(this, m_sdkIndex, (HDDStatus)e.hdd_status);
            }
        }

        /// <summary>
        /// The SDK sends three comma-separated lists, parsed in parallel so that index i of each
        /// array describes one suspension.
        /// </summary>
        private void SDKContainer_TS_on_event_suspension_received_event(object sender, _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEvent e)
        {
            // Only the event ID list is checked; when it is empty the subscriber receives three
            // nulls to show that no suspensions exist.
            if (e.eventIDArray != string.Empty)
            {
                string[] eventIDStrArr = e.eventIDArray.Split(new Char[] { ',' });
                string[] sourceIDStrArr = e.sourceIDArray.Split(new Char[] { ',' });
                string[] expiryTimeStrArr = e.expiryTimeArray.Split(new Char[] { ',' });

               
                // Entries that fail to parse stay as zero, and a differing count between lists
                // leaves the arrays with different lengths.
                int[] eventIDArr = ConvertStringArrToIntArr(eventIDStrArr);
                int[] sourceIDArr = ConvertStringArrToIntArr(sourceIDStrArr);
                DateTime[] expiryTimeArr = ConvertStringArrToDataTimeArr(expiryTimeStrArr);

                if (this.m_onEventSuspensionReceivedEvent != null)
                {
                    this.m_onEventSuspensionReceivedEvent(this, m_sdkIndex, eventIDArr, sourceIDArr, expiryTimeArr);
                }
            }
            else
            {
                if (this.m_onEventSuspensionReceivedEvent != null)
                {
                    this.m_onEventSuspensionReceivedEvent(this, m_sdkIndex, null,null,null);
                }
            }
        }

        /// <summary>
        /// Converts each string on its own, so one bad entry is logged and left as 0 without
        /// stopping the rest.
        /// </summary>
        private int[] ConvertStringArrToIntArr(string[] strArr)
        {
            int[] intArr = new int[strArr.Length];
            for(int i=0;i<strArr.Length;i ++)
            {
                try
                {
                    intArr[i] = Convert.ToInt32(strArr[i]);
                }
                catch(Exception ex)
                {
                    MelveTix.AsyncLogWriter.logCatch(this, ex);
                }
            }
            return intArr;
        }

        /// <summary>
        /// Parses each SDK timestamp string; a false result is logged and keeps whatever value the
        /// converter wrote through out.
        /// </summary>
        private DateTime[] ConvertStringArrToDataTimeArr(string[] strArr)
        {
            DateTime[] dtArr = new DateTime[strArr.Length];
            for (int i = 0; i < strArr.Length; i++)
            {
                try
                {
                    if (!EnvironmentManager.ConvertSDKDateTimeStringToDateTime(strArr[i], out dtArr[i]))
                    {
                        MelveTix.AsyncLogWriter.logError(this, "ConvertStringArrToDataTimeArr=" + strArr[i]);
                    }
                }
                catch(Exception ex)
                {
                    MelveTix.AsyncLogWriter.logMessage(this, ex.ToString());
                    // Only when the converter throws does the entry fall back to the current time.
                    dtArr[i] = DateTime.Now;
                }
            }
            return dtArr;
        }

        /// <summary>
        /// Passes the SDK's sender and any non-zero is_100_fps_recording value as true.
        /// </summary>
        private void SDKContainer_TS_on_100_fps_recording_received(object sender, _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEvent e)
        {
            if (this.OnRequested100FrameModeEvent != null)
            {
                this.OnRequested100FrameModeEvent(sender, Convert.ToBoolean(e.is_100_fps_recording));
            }
        }
        /// <summary>
        /// Refreshes m_garraRexAccountRight from the playback SDK's account callback and raises
        /// m_onAccountInfoReceivedEvent with it.
        /// </summary>
        private void SDKContainer_Playback_TS_on_account_info(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEvent e)
        {
            // The remote idle timeout is kept only when the device reports the remote-timeout
            // feature; otherwise it is stored as 0.
            if (GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.System.SUP_REMOTE_TIMEOUT)))
            {
                m_garraRexAccountRight.remoteIdleTimeInSec = e.remote_idle_time_in_sec;
            }
            else
            {
                m_garraRexAccountRight.remoteIdleTimeInSec = 0;
            }
            

            // Bit i of each mask maps to array index i; for example, a control_mask of 0b11 grants
            // groups 0 and 1 and clears the rest.
            for (int i = 0; i < m_garraRexAccountRight.groupRight.Length; i++)
            {
                if (Convert.ToBoolean(e.control_mask & (1 << i)))
                {
                    m_garraRexAccountRight.groupRight[i] = true;
                }
                else
                {
                    m_garraRexAccountRight.groupRight[i] = false;
                }
            }

            for (int i = 0; i < m_garraRexAccountRight.camMask.Length; i++)
            {
                if (Convert.ToBoolean(e.cam_mask & (1 << i)))
                {
                    m_garraRexAccountRight.camMask[i] = true;
                }
                else
                {
                    m_garraRexAccountRight.camMask[i] = false;
                }
            }

            for (int i = 0; i < m_garraRexAccountRight.switchMask.Length; i++)
            {
                if (Convert.ToBoolean(e.switch_mask & (1 << i)))
                {
                    m_garraRexAccountRight.switchMask[i] = true;
                }
                else
                {
                    m_garraRexAccountRight.switchMask[i] = false;
                }
            }

            if (m_onAccountInfoReceivedEvent != null)
            {
                m_onAccountInfoReceivedEvent(this, m_sdkIndex,m_garraRexAccountRight);
            }
        }

        /// <summary>
        /// Asks the subscriber whether to accept a dial-back from the given serial and writes the
        /// answer back into the SDK's event object.
        /// </summary>
        private void SDKContainer_TS_on_dialback_authentication_request(object sender, _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEvent e)
        {
            if (this.m_onDialbackAuthenticationRequestEvent != null)
            {
                // Defaults are a refusal over broadband, so a subscriber that leaves them
                // unchanged rejects the request.
                bool is_accept = false;
                bool is_encrypt = false;
                string input_tx_reg_code = "";
                string input_username = "";
                string input_password = "";
                ConnectionType input_connection_type = ConnectionType.Broadband;

                this.m_onDialbackAuthenticationRequestEvent(this, m_sdkIndex, e.output_tx_serial, ref is_accept, ref is_encrypt, ref input_tx_reg_code, ref input_username, ref input_password, ref input_connection_type);

                // The accept flag is always written back as 1 or 0, while the credential fields
                // are only filled on acceptance.
                e.input_is_accept = Convert.ToInt16(is_accept ? 1 : 0);
                if (is_accept)
                {
                    e.input_security_mode = Convert.ToInt16(is_encrypt ? 1 : 0);
                    e.input_tx_reg_code = input_tx_reg_code;
                    e.input_username = input_username;
                    e.input_password = input_password;
                    e.input_connection_type = Convert.ToInt16(input_connection_type);
                }
            }
        }
      
        /// <summary>
        /// Starts a com-port data search on whichever SDK instance matches m_sdkType and returns
        /// whether the SDK accepted the request; the results come later through the file-generated
        /// callbacks.
        /// </summary>
        public bool SearchComPortData(
            SearchDataInfoTypes searchDataInfoType,
            DateTime startDateTime,
            DateTime endDateTime,
            string keyword,
            UInt64 camMask,
            SearchComPortDataOptions searchFilterOption,
            string resultPath)
        {
            // The filter mask is rebuilt from the two option flags on each call, so unset options
            // leave their bits clear.
            ushort filterOptionMask = 0;
            short result = 0;
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    {
                        if (searchFilterOption.isCaseSensitive)
                        {
                            filterOptionMask |= (int)SearchDataFilterOptionMask.IsCaseSensitive;
                        }
                        if (searchFilterOption.isWholeWordOnly)
                        {
                            filterOptionMask |= (int)SearchDataFilterOptionMask.IsWholeWordOnly;
                        }

                        // Both bounds are formatted as "HH:mm:ss:fff dd/MM/yyyy" with
                        // m_cultureInfo, with milliseconds and the day before the month.
                        result = GarraRexVMSSDK().TS_get_com_port_data(
                        (short)searchDataInfoType,
                        startDateTime.ToString("HH:mm:ss:fff dd/MM/yyyy", m_cultureInfo),
                        endDateTime.ToString("HH:mm:ss:fff dd/MM/yyyy", m_cultureInfo),
                        keyword,
                        camMask,
                        filterOptionMask,
                        resultPath);

                        // A negative SDK result is logged and reported as false; zero or more
                        // counts as accepted.
                        if (result < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Search com port data error=" + result);
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                case Type.GarraRexVMSPlayback:
                    {
                        if (searchFilterOption.isCaseSensitive)
                        {
                            filterOptionMask |= (int)SearchDataFilterOptionMask.IsCaseSensitive;
                        }
                        if (searchFilterOption.isWholeWordOnly)
                        {
                            filterOptionMask |= (int)SearchDataFilterOptionMask.IsWholeWordOnly;
                        }

                        result = GarraRexVMSPlaybackSDK().TS_get_com_port_data(
                        (short)searchDataInfoType,
                        startDateTime.ToString("HH:mm:ss:fff dd/MM/yyyy", m_cultureInfo),
                        endDateTime.ToString("HH:mm:ss:fff dd/MM/yyyy", m_cultureInfo),
                        keyword,
                        camMask,
                        filterOptionMask,
                        resultPath);
                        if (result < 0)
                        {
                            MelveTix.AsyncLogWriter.logError(this, "Search com port data error=" + result);
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                // Container types other than the two SDKs cannot search and return false without
                // calling anything.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Live-SDK search completion, where only Okay counts as success, unlike the playback
        /// variant that also accepts NoFileFound.
        /// </summary>
        private void SDKContainer_TS_on_search_com_port_data_file_generated(object sender, _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEvent e)
        {
            if (this.m_onSearchComPortDataReceivedEvent != null)
            {
                this.m_onSearchComPortDataReceivedEvent(m_sdkIndex, (e.result == (short)SearchResultTypes.Okay) ? true : false);
            }
        }

        /// <summary>
        /// Forwards the clicked OSD link's type and text from the live SDK.
        /// </summary>
        private void SDKContainer_TS_on_osd_link_clicked(object sender, _DGarraRex_VMSEvents_TS_on_osd_link_clickedEvent e)
        {
            if (this.m_onOsdLinkClickedEvent != null)
            {
                this.m_onOsdLinkClickedEvent(sender, m_sdkIndex, e.type, e.str);
            }
        }

        /// <summary>
        /// Playback-SDK counterpart of the OSD link handler with the same arguments.
        /// </summary>
        private void SDKContainer_TS_on_osd_link_clicked(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEvent e)
        {
            if (this.m_onOsdLinkClickedEvent != null)
            {
                this.m_onOsdLinkClickedEvent(sender, m_sdkIndex, e.type, e.str);
            }
        }

        /// <summary>
        /// Returns the accumulated run-time com-port text built up by the run-time data handler.
        /// </summary>
        public string GetComPortRunTimeDataHistory()
        {
            return m_comPortRunTimeDataHistory;
        }

        public void ClearComPortRunTimeDataHistory()
        {
            m_comPortRunTimeDataHistory = "";
        }

        /// <summary>
        /// Replaces the whole history with cutData, so the caller decides which part to keep.
        /// </summary>
        public void CutComPortRunTimeDataHistory(string cutData)
        {
            m_comPortRunTimeDataHistory = cutData;
        }

        /// <summary>
        /// Sets m_isComPortRunTimeEnabled; none of the handlers here read it.
        /// </summary>
        public void SetComPortRunTimeEnabled(bool enabled)
        {
            m_isComPortRunTimeEnabled = enabled;
        }

        private void SDKContainer_TS_on_com_port_run_time_data_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent e)
        {
            //e.start_date_time "10:43:24:207 27/10/2015     hour=10,...year=2015
            int hour = int.Parse(e.start_date_time.Substring(0, 2));
            int minute = int.Parse(e.start_date_time.Substring(3, 2));
            int second = int.Parse(e.start_date_time.Substring(6, 2));
            int millisecond = int.Parse(e.start_date_time.Substring(9, 3));
            // Offsets follow "HH:mm:ss:fff dd/MM/yyyy": milliseconds are three digits at 9, so the
            // day starts at 13, the month at 16 and the year at 19; a malformed string throws out
            // of this handler.
            int day = int.Parse(e.start_date_time.Substring(13, 2));
            int month = int.Parse(e.start_date_time.Substring(16, 2));
            int year = int.Parse(e.start_date_time.Substring(19, 4));
            DateTime dateTime = new DateTime(year, month, day, hour, minute, second, millisecond);

            if (this.m_onComPortRunTimeDataRecievedEvent != null)
            {
                // The camera name is looked up only when cam_num is within the camera limit and
                // inside the list received from the long camera-name callback.
                if (e.cam_num >= 0 && e.cam_num < Global.MAX_NUM_OF_CAMERA && m_camNameList != null && e.cam_num < m_camNameList.Length)
                {
                    this.m_onComPortRunTimeDataRecievedEvent(
                        m_sdkIndex,
                        (SearchDataInfoTypes)e.type,
                        (short)e.cam_num,
                        m_camNameList[e.cam_num],
                        e.source_type == 0 ? true : false,
                        dateTime,
                        e.data);
                }
                else
                {
                    // When no name is known, GetCamName is called and this record is sent as
                    // camera 0 with an empty name.
                    GetCamName();
                    this.m_onComPortRunTimeDataRecievedEvent(
                        m_sdkIndex,
                        (SearchDataInfoTypes)e.type,
                        0,
                        "",
                        e.source_type == 0 ? true : false,
                        dateTime,
                        e.data);
                }


            }

            // The history is cleared once it reaches MAX_COM_PORT_DATA characters, so after an
            // overflow it restarts with just the new data.
            if (m_comPortRunTimeDataHistory.Length >= MAX_COM_PORT_DATA)
            {
                m_comPortRunTimeDataHistory = "";
            }

            // Data is appended whether or not anyone subscribes to the event.
            m_comPortRunTimeDataHistory += e.data;
        }
        #endregion
    }
}
