/*
 * Handles the thumbnail, footage-extraction and log-loading callbacks of the playback view,
 * turning device events into updates on m_playbackLogCtrl and follow-up requests to
 * m_sdkContainer. Thumbnail work runs as a request, receive and ended cycle. The request event
 * blanks slots for cameras that were not asked for, and the received event stores each image in
 * the slot at m_currentRequestedThumbnailTimeIndex. The ended event either closes the batch or
 * advances that index and issues the next GetThumbnailForSearchMode or GetPlaybackThumbnail call.
 * Which path runs depends on GetReqThumbnailMode plus the search and face-range flags. Handlers
 * that touch the shared index and flags hold m_lockPlaybackThumbnailSearchMode, drop it around
 * calls into the log control or form, and re-enter it in a finally so the outer Exit stays
 * balanced.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using MelveTix;
using VV.Playback;


namespace VV
{
	public partial class PlaybackViewManager
	{
		#region sdk container event
		
		/// <summary>
		/// Runs when one thumbnail request batch has finished. In search and face-range modes this
		/// is also what drives the next step, since each follow-up request is sent from here.
		/// </summary>
		private void m_sdkContainer_OnRequestPlaybackThumbnailEndedEvent(object sender)
		{
			// The whole handler runs under this lock. Every inner Exit is paired with an Enter in
			// a finally, so the lock is held again when the final Exit runs, even if a control
			// call throws.
			Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
			try
			{
				// Reset on every ended event, whichever mode is active.
				m_isSentGetThumbnailForSearchMode = false;
				// In full-thumbnail mode, or for a thumbnail fetch made while in search mode, the
				// batch is complete. Loading indicators stop and the camera-selection form gets
				// fresh previews.
				if ((m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes)
					|| m_getPlaybackThumbnailInSearchMode)
				{
					m_isGettingFaceImageForRangeMode = false;
					Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
					try
					{
						m_playbackLogCtrl.DisableLoadingAllPlaybackThumbnail();
						m_playbackLogCtrl.UpdateExtraPanelGUI();

						// update form select playback camera view
						Monitor.Enter(this.m_lockFrmSelectPlaybackCam);
						try
						{
							// The form reference is checked under its own lock. That lock is
							// released while preview images are collected from the log control,
							// then taken back before the form is updated.
							if (m_frmSelectPlaybackCam != null)
							{
								Monitor.Exit(this.m_lockFrmSelectPlaybackCam);
								Image[] PreviewImage = null;
								try
								{
									PreviewImage = m_playbackLogCtrl.GetPreviewImage();
								}
								finally
								{
									Monitor.Enter(this.m_lockFrmSelectPlaybackCam);
								}

								m_frmSelectPlaybackCam.SetAllowedCamList(m_playbackLogCtrl.GetCameraMonitorRight());
								// An NXR connection, or GetIsConnectedTvt being true, uses
								// m_currentSelectedSection; otherwise the session is 0. The camera
								// name list differs between the NXR and remote cases.
								if (m_isConnectedNXR)
								{
									m_frmSelectPlaybackCam.SetSession(m_currentSelectedSection);
									m_frmSelectPlaybackCam.SetCameraInfo(PreviewImage, m_camNameListInNXR);
								}
								else
								{
									if (GetIsConnectedTvt())
									{
										m_frmSelectPlaybackCam.SetSession(m_currentSelectedSection);
									}
									else
									{
										m_frmSelectPlaybackCam.SetSession(0);
									}
									m_frmSelectPlaybackCam.SetCameraInfo(PreviewImage, m_camNameListForRemotePlayback);
								}
							}
						}
						finally
						{
							Monitor.Exit(this.m_lockFrmSelectPlaybackCam);
						}

					}
					finally
					{
						Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
					}
				}
				else if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode)
				{
					// Search mode walks the searched time range one index at a time, requesting
					// thumbnails for the first selected camera in
					// m_lastGetPlaybackThumbnailSearchModeCamList.
					m_isGettingFaceImageForRangeMode = false;
					AsyncLogWriter.logMessage(this, "m_isStartedGetThumbnailForSearchMode=" + m_isStartedGetThumbnailForSearchMode + "=,m_currentRequestedThumbnailTimeIndex="+m_currentRequestedThumbnailTimeIndex);

					// This is the first ended event after a search was started: the waiting flag
					// is cleared, every search slot is put into the loading state, and the walk
					// restarts from index 0.
					if ((m_isStartedGetThumbnailForSearchMode)
						&& (m_isWaitingForEndedGetThumbnailForSearchMode))
					{
						m_isGettingFaceImageForRangeMode = false;
						m_isWaitingForEndedGetThumbnailForSearchMode = false;
						Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
						try
						{
							m_playbackLogCtrl.SetPlaybackThumbnailForSearchingToLoading();
						}
						finally
						{
							Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
						}
						m_currentRequestedThumbnailTimeIndex = 0;
						bool Rtncode = false;
						if (m_currentRequestedThumbnailTimeIndex < Global.MAX_NUM_OF_RECORDING_LOG)
						{
							// Only the first selected camera is handled, because every path inside
							// ends with a break. With no camera selected nothing is requested and
							// the started flag stays set.
							for (int camIdx = 0; camIdx < m_lastGetPlaybackThumbnailSearchModeCamList.Length; camIdx++)
							{
								if (m_lastGetPlaybackThumbnailSearchModeCamList[camIdx])
								{
									// When GetThumbnailForSearchMode returns false, no request
									// went out for that index, so the slot is filled from the
									// thumbnail cache (or left null) and the index moves on.
									// Example: false at indices 0 and 1 and true at 2 leaves slots
									// 0 and 1 filled from cache and waits for the ended event of
									// index 2.
									do
									{
										Rtncode = GetThumbnailForSearchMode(m_currentRequestedThumbnailTimeIndex, m_lastGetPlaybackThumbnailSearchModeCamList);
										if (Rtncode == false)
										{
											Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
											try
											{
												Image theCahcedImage = m_playbackLogCtrl.GetCahcedThumbnailImage(camIdx, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex]);
												if (theCahcedImage == null)
												{
													m_playbackLogCtrl.SetPlaybackThumbnailForSearchMode((UInt16)camIdx, null, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex], "", m_currentRequestedThumbnailTimeIndex);
												}
												else
												{
													m_playbackLogCtrl.SetPlaybackThumbnailForSearchMode((UInt16)camIdx, theCahcedImage, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex], "", m_currentRequestedThumbnailTimeIndex);
												}
											}
											finally
											{
												Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
											}
											m_currentRequestedThumbnailTimeIndex++;
										}
									} while (Rtncode == false && m_currentRequestedThumbnailTimeIndex < Global.MAX_NUM_OF_RECORDING_LOG);

									// A request is now in flight, so the next ended event
									// continues the walk.
									if (Rtncode)
									{
										break;
									}
									// Every remaining index was tried without a request being
									// sent: the walk ends, loading indicators stop and the started
									// flag is cleared.
									m_currentRequestedThumbnailTimeIndex = 0;
									Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
									try
									{
										m_playbackLogCtrl.DisableLoadingAllPlaybackThumbnail();
										m_playbackLogCtrl.UpdateExtraPanelGUI();
									}
									finally
									{
										Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
									}
									m_isStartedGetThumbnailForSearchMode = false;
									break;
								}
							}
						}
						else
						{
							// reached ended
							AsyncLogWriter.logMessage(this, "Reached ended");
							// The index is already past the last slot, so the walk is over; the
							// index is reset and the search is marked stopped.
							m_currentRequestedThumbnailTimeIndex = 0;
							Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
							try
							{
								m_playbackLogCtrl.DisableLoadingAllPlaybackThumbnail();
								m_playbackLogCtrl.UpdateExtraPanelGUI();
							}
							finally
							{
								Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
							}
							m_isStartedGetThumbnailForSearchMode = false;
						}
					}
					else if (m_isStartedGetThumbnailForSearchMode && m_isWaitingForEndedGetThumbnailForSearchMode == false)
					{
						// On later ended events the thumbnail for the current index has arrived,
						// so the index is advanced before the next request is made.
						if (m_currentRequestedThumbnailTimeIndex < Global.MAX_NUM_OF_RECORDING_LOG)
						{
                            for (int camIdx = 0; camIdx < m_lastGetPlaybackThumbnailSearchModeCamList.Length; camIdx++)
                            {
                                if (m_lastGetPlaybackThumbnailSearchModeCamList[camIdx])
                                {
                                    m_currentRequestedThumbnailTimeIndex++;
                                    // Advancing to Global.MAX_NUM_OF_RECORDING_LOG or beyond ends
                                    // the walk: the index returns to 0 and loading stops.
                                    if (m_currentRequestedThumbnailTimeIndex >= Global.MAX_NUM_OF_RECORDING_LOG)
                                    {
                                        m_currentRequestedThumbnailTimeIndex = 0;
                                        Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
                                        try
                                        {
                                            m_playbackLogCtrl.DisableLoadingAllPlaybackThumbnail();
                                            m_playbackLogCtrl.UpdateExtraPanelGUI();
                                        }
                                        finally
                                        {
                                            Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
                                        }
                                        m_isStartedGetThumbnailForSearchMode = false;
                                        break;
                                    }
                                    // This is the same skip-and-cache loop as the first-request
                                    // path, starting from the advanced index.
                                    bool Rtncode1 = false;
                                    do
                                    {
                                        Rtncode1 = GetThumbnailForSearchMode(m_currentRequestedThumbnailTimeIndex, m_lastGetPlaybackThumbnailSearchModeCamList);
                                        if (Rtncode1 == false)
                                        {
                                            Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
                                            try
                                            {
                                                Image theCahcedImage = m_playbackLogCtrl.GetCahcedThumbnailImage(camIdx, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex]);
                                                if (theCahcedImage == null)
                                                {
                                                    m_playbackLogCtrl.SetPlaybackThumbnailForSearchMode((UInt16)camIdx, null, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex], "", m_currentRequestedThumbnailTimeIndex);
                                                }
                                                else
                                                {
                                                    m_playbackLogCtrl.SetPlaybackThumbnailForSearchMode((UInt16)camIdx, theCahcedImage, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex], "", m_currentRequestedThumbnailTimeIndex);
                                                }
                                            }
                                            finally
                                            {
                                                Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
                                            }
											m_currentRequestedThumbnailTimeIndex++;
                                        }
                                    } while (Rtncode1 == false && m_currentRequestedThumbnailTimeIndex < Global.MAX_NUM_OF_RECORDING_LOG);

                                    if (Rtncode1)
                                    {
										break;
                                    }

                                    // No request could be sent for any remaining index, so the
                                    // walk finishes here.
                                    m_currentRequestedThumbnailTimeIndex = 0;
                                    Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
                                    try
                                    {
                                        m_playbackLogCtrl.DisableLoadingAllPlaybackThumbnail();
                                        m_playbackLogCtrl.UpdateExtraPanelGUI();
                                    }
                                    finally
                                    {
                                        Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
                                    }
                                    m_isStartedGetThumbnailForSearchMode = false;
                                    break;
                                }
                            }
						}
						else
						{
							// reached ended
							AsyncLogWriter.logMessage(this, "Reached ended");
							m_currentRequestedThumbnailTimeIndex = 0;
							Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
							try
							{
								m_playbackLogCtrl.DisableLoadingAllPlaybackThumbnail();
								m_playbackLogCtrl.UpdateExtraPanelGUI();
							}
							finally
							{
								Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
							}
							m_isStartedGetThumbnailForSearchMode = false;
						}
					}
					else
					{
						// An ended event with no started search only resets the index.
						m_currentRequestedThumbnailTimeIndex = 0;
					}
				}
				else if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
				{
					// In face-range mode each ended event closes the face image slot at the
					// current index.
					AsyncLogWriter.logMessage(this, "StartGetFaceImageForRangeMode,End, m_currentRequestedThumbnailTimeIndex=" + m_currentRequestedThumbnailTimeIndex);
					m_playbackLogCtrl.EndFaceDetectionImage(m_currentRequestedThumbnailTimeIndex);

					// A new range search is pending. It starts at index 0, and
					// m_isGettingFaceImageForRangeMode stays set while the range is fetched.
					if (m_isWaitingForGetFaceImageForRangeMode)
					{
						m_isWaitingForGetFaceImageForRangeMode = false;
						m_isGettingFaceImageForRangeMode = true;

						m_currentRequestedThumbnailTimeIndex = 0;
						AsyncLogWriter.logMessage(this, "StartGetFaceImageForRangeMode,Begin m_currentRequestedThumbnailTimeIndex=" + m_currentRequestedThumbnailTimeIndex);

						Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
						try
						{
							m_playbackLogCtrl.BeginFaceDetectionImage();
							// BeginFaceDetectionImage is called once without and once with the
							// index; then loading stops and all search previews are reset before
							// slot times are set.
							m_playbackLogCtrl.BeginFaceDetectionImage(m_currentRequestedThumbnailTimeIndex);
							m_playbackLogCtrl.DisableLoadingAllPlaybackThumbnail();
							m_playbackLogCtrl.UpdateExtraPanelGUI();
							m_playbackLogCtrl.ResetAllPreviewImageForSearching();

							int i;
							DateTime startDateTime;
							DateTime endDateTime;
							// Each slot except the last gets a window that starts at its entry in
							// m_searchedRecordingLogRange and lasts GetTheTnSearchDifferentMinUnit
							// minutes. If that returns 30, a slot starting at 10:00 ends at 10:30.
							for (i = 0; i < (m_searchedRecordingLogRange.Length-1); i++)
							{
								// update image range time
								startDateTime = m_searchedRecordingLogRange[i];
								endDateTime = startDateTime.AddMinutes(GetTheTnSearchDifferentMinUnit());
								m_playbackLogCtrl.SetFaceDetectionSearchTime(i, startDateTime, endDateTime);
							}

							// begin get thumbnail
							startDateTime = m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex];
							endDateTime = startDateTime.AddMinutes(GetTheTnSearchDifferentMinUnit());
							string faceFilter = m_playbackLogCtrl.GetFaceFilter();

							

							// The first slot is requested for all cameras with face id 0 and up to
							// MAX_NUM_OF_FACE_DETECTION_IMAGES_IN_RANGE_ITEM images. The lock is
							// re-entered only after this call returns.
							m_sdkContainer.GetPlaybackThumbnail(CalroZa.EnvironmentManager.GetAllTrueBoolArray(ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM),
								startDateTime, endDateTime,
								SDKContainer.ThumbnailType.FaceDetection, (uint)0, VV.Playback.PlaybackLogCtrl.FaceDetectionImageViewManager.MAX_NUM_OF_FACE_DETECTION_IMAGES_IN_RANGE_ITEM, faceFilter);
						}
						finally
						{
							Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
						}
					}
					else
					{
						// With no new range pending, the handler moves to the next slot and
						// requests it, or finishes once the index reaches
						// Global.MAX_NUM_OF_RECORDING_LOG.
						m_currentRequestedThumbnailTimeIndex++;
						if (m_currentRequestedThumbnailTimeIndex < Global.MAX_NUM_OF_RECORDING_LOG)
						{
							AsyncLogWriter.logMessage(this, "StartGetFaceImageForRangeMode,Begin m_currentRequestedThumbnailTimeIndex=" + m_currentRequestedThumbnailTimeIndex);
							DateTime startDateTime = m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex];
							DateTime endDateTime = startDateTime.AddMinutes(GetTheTnSearchDifferentMinUnit());
							string faceFilter = m_playbackLogCtrl.GetFaceFilter();

							// A nonzero m_faceDetectionSearchCamNum is a 1-based camera number, so
							// camera 3 sets element 2, and the request is narrowed to that camera
							// and m_faceDetectionSearchFaceId. Both branches ask for one image per
							// slot.
							if (m_faceDetectionSearchCamNum != 0)
							{
								// search by cam num and faceid
								bool[] arrSelectRequestedCam = new bool[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
								arrSelectRequestedCam = CalroZa.EnvironmentManager.SetboolArrayToSameValue(arrSelectRequestedCam, false);
								arrSelectRequestedCam[m_faceDetectionSearchCamNum - 1] = true;
								m_sdkContainer.GetPlaybackThumbnail(arrSelectRequestedCam,
									startDateTime, endDateTime,
									SDKContainer.ThumbnailType.FaceDetection, m_faceDetectionSearchFaceId, 1, faceFilter);
							}
							else
							{
								// search all cameras
								m_sdkContainer.GetPlaybackThumbnail(CalroZa.EnvironmentManager.GetAllTrueBoolArray(ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM),
									startDateTime, endDateTime,
									SDKContainer.ThumbnailType.FaceDetection, (uint)0, 1, faceFilter);
							}

						}
						else
						{
							AsyncLogWriter.logMessage(this, "StartGetFaceImageForRangeMode,All finished");
							// All slots are done, so the index is reset and the range flag is
							// cleared.
							m_currentRequestedThumbnailTimeIndex = 0;
							m_isGettingFaceImageForRangeMode = false;
						}
					}
				}
				else
				{
					// Any other mode, including single face detection, resets the index and the
					// range flag.
					m_currentRequestedThumbnailTimeIndex = 0;
					m_isGettingFaceImageForRangeMode = false;
				}
			}
			finally
			{
				Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
			}
		}

		/// <summary>
		/// Routes each received thumbnail to the log-control slot that matches the current mode and
		/// m_currentRequestedThumbnailTimeIndex. Images with a negative rtnCode are not stored.
		/// </summary>
		private void m_sdkContainer_OnPlaybackThumbnailReceivedEvent(object sender, UInt16 camIdx, Image image, short rtnCode, DateTime camDateTime, string camName, ulong camImageSize, SDKContainer.PlaybackThumbnailImageTypes camImageType, SDKContainer.PlaybackThumbnailImageResolutions camResolution, SDKContainer.ThumbnailType type, UInt32 faceId, VV.Face.NetFrameFooterInfo footer, int state)
		{
			int playbackCtrlState = (int)m_playbackCtrl.GetPlaybackCtrlState();
			// State 2 is the face-detection video play path. The image is passed to
			// m_onPlaybackThumbnailReceivedEvent subscribers only while in State.DoPlayback, and
			// the search lock is not taken.
			if (state == 2)
			{
				#region face detection video play
				if ((m_currentState == State.DoPlayback) && (m_onPlaybackThumbnailReceivedEvent != null))
				{
					m_onPlaybackThumbnailReceivedEvent(this, camIdx, image, rtnCode, camDateTime, camName, camImageSize, camImageType, camResolution, type, faceId, footer);
				}
				#endregion
			}
			else
			{
				Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
				try
				{
					#region face detection single
					if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode)
					{
						if (rtnCode >= 0)
						{
							Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
							try
							{
								AsyncLogWriter.logMessage(this, "Got image of m_currentRequestedThumbnailTimeIndex=" + m_currentRequestedThumbnailTimeIndex + ",camDateTime=" + camDateTime);
								// camIdx arrives 0-based, while the face image view takes a
								// 1-based camera number, hence camIdx + 1.
								m_playbackLogCtrl.SetFaceDetectionImage(m_currentRequestedThumbnailTimeIndex, (UInt16)(camIdx + 1), image, camDateTime, faceId);
							}
							finally
							{
								Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
							}
						}
					}
					#endregion
					#region face detection range
					else if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
					{
						if (rtnCode >= 0)
						{
							Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
							try
							{
								AsyncLogWriter.logMessage(this, "Got image of m_currentRequestedThumbnailTimeIndex=" + m_currentRequestedThumbnailTimeIndex + ",camDateTime=" + camDateTime);
								m_playbackLogCtrl.SetFaceDetectionImage(m_currentRequestedThumbnailTimeIndex, (UInt16)(camIdx + 1), image, camDateTime, faceId);
							}
							finally
							{
								Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
							}
						}
					}
					#endregion
					#region normal
					else if ((m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes)
						|| m_getPlaybackThumbnailInSearchMode)
					{
						if (rtnCode >= 0)
						{
							Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
							try
							{
								// Full-thumbnail mode stores the image per camera, not per time
								// index.
								m_playbackLogCtrl.SetPlaybackThumbnail(camIdx, image, camDateTime, camName);
							}
							finally
							{
								Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
							}
						}
					}
					#endregion
					#region search mode
					else if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode)
					{
						if (m_isStartedGetThumbnailForSearchMode)
						{
							// The image is stored only when at least one camera in the search list
							// is selected. Each store uses the received camIdx and the current
							// time index.
							for (int camIdx2 = 0; camIdx2 < m_lastGetPlaybackThumbnailSearchModeCamList.Length; camIdx2++)
							{
								if (m_lastGetPlaybackThumbnailSearchModeCamList[camIdx2] == true)
								{
									if (rtnCode >= 0)
									{
										Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
										try
										{
											m_playbackLogCtrl.SetPlaybackThumbnailForSearchMode(camIdx, image, camDateTime, camName, m_currentRequestedThumbnailTimeIndex);
										}
										finally
										{
											Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
										}

									}
								}
							}
						}
					}
					#endregion
				}
				finally
				{
					Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
				}
			}
		}

		/// <summary>
		/// Called when a thumbnail request is issued, with camMask giving the cameras actually
		/// requested. Slots that will receive no image are cleared so they do not keep showing old
		/// pictures.
		/// </summary>
		private void m_sdkContainer_OnRequestPlaybackThumbnailEvent(object sender, UInt32 camMask)
		{
			Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
			try
			{
				bool[] requested = CalroZa.EnvironmentManager.ConvertUIntBitMaskToBoolArray(camMask);
				if (m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode)
				{
					// In single face mode every face image slot is cleared before
					// BeginFaceDetectionImage starts a new set.
					for (UInt16 i = 0; i < VV.Playback.PlaybackLogCtrl.FaceDetectionImageViewManager.MAX_NUM_OF_FACE_DETECTION_IMAGES; i++)
					{
						Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
						try
						{
							m_playbackLogCtrl.SetFaceDetectionImageIdx(i, 1, null, DateTime.Now, 0);
						}
						finally
						{
							Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
						}
					}

					Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
					m_playbackLogCtrl.BeginFaceDetectionImage();
					Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
				}
				else if ((m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes)
					|| m_getPlaybackThumbnailInSearchMode)
				{
					
					// Cameras left out of the mask get a null thumbnail with an empty name.
					for (UInt16 j = 0; j < requested.Length; j++)
					{
						if (requested[j] == false)
						{
							Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
							try
							{
								m_playbackLogCtrl.SetPlaybackThumbnail(j, null, DateTime.Now, "");
							}
							finally
							{
								Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
							}
						}
					}
				}
				else if (m_isStartedGetThumbnailForSearchMode)
				{
					// Only the first selected search camera is checked. If it was requested its
					// image will arrive later; otherwise its slot at the current index is set to
					// null. The break inside the try still runs the finally, so the lock is
					// re-entered before the loop exits.
					for (int camIdx = 0; camIdx < m_lastGetPlaybackThumbnailSearchModeCamList.Length; camIdx++)
					{
						if (m_lastGetPlaybackThumbnailSearchModeCamList[camIdx] == true)
						{
							if (requested[camIdx])
							{
								break;
							}
							Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
							try
							{
								m_playbackLogCtrl.SetPlaybackThumbnailForSearchMode((UInt16)camIdx, null, m_searchedRecordingLogRange[m_currentRequestedThumbnailTimeIndex], "", m_currentRequestedThumbnailTimeIndex);
								break;
							}
							finally
							{
								Monitor.Enter(m_lockPlaybackThumbnailSearchMode);
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(m_lockPlaybackThumbnailSearchMode);
			}
		}

		#endregion

		#region local event

		/// <summary>
		/// The timer stops itself so it fires once, then reloads the remote playback log around the
		/// date last picked by hand.
		/// </summary>
		private void m_delayZoomLogTimer_Tick(object sender, EventArgs e)
		{
			m_delayZoomLogTimer.Stop();
			GetRemotePlaybackLog(m_connectedUnitID, m_playbackLogCtrl.GetLastManualSelectedDateTime(), true);
		}

		private void m_delayLoadLogTimer_Tick(object sender, EventArgs e)
		{
			m_delayLoadLogTimer.Stop();
			// Tag holds the pending DateTime, and a null Tag means no load is pending. The Tag is
			// cleared after the load, so a later tick without a new Tag does nothing.
			if (m_delayLoadLogTimer.Tag != null)
			{
				GetRemotePlaybackLog(m_connectedUnitID, (DateTime)m_delayLoadLogTimer.Tag, false);
				m_playbackLogCtrl.SetIsTempChangeDateTime(false);
				m_delayLoadLogTimer.Tag = null;
			}
		}

		/// <summary>
		/// Shows the translated expiry text and, when a renewal link is given, asks whether to
		/// renew.
		/// </summary>
		private void m_sdkContainer_OnSureLinkExtraInfoEvent(object sender, int sdkIndex, string expiredInfo, string expiredLink)
		{
			string msg = "";
			if (expiredInfo != "")
			{
				msg += LangTranslationLib.LangTranslator.Translate(expiredInfo);
			}
			msg += "\r\n\r\n";

			if (expiredLink != "")
			{
				// start download site
				msg += LangTranslationLib.LangTranslator.Translate("Would you like to renew sureLINK service?");
			}

			Uri renewUri;
			// The link is opened only if the user answers Yes and it parses as an absolute http or
			// https URI. Any other answer or link starts nothing.
			if ((MessageBox.Show(msg, "sureLINK", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				&& !string.IsNullOrEmpty(expiredLink)
				&& Uri.TryCreate(expiredLink, UriKind.Absolute, out renewUri)
				&& (renewUri.Scheme == Uri.UriSchemeHttp || renewUri.Scheme == Uri.UriSchemeHttps))
			{
				System.Diagnostics.Process.Start(renewUri.AbsoluteUri);
			}
		}
		
		/// <summary>
		/// Builds the remark for user-operation logs: the name plus IP in brackets for an NXR
		/// connection, otherwise the site name plus serial number. Any exception, such as from an
		/// unset object, yields an empty string.
		/// </summary>
		private string GetLogRemarkInfo()
		{
			try
			{
				if (m_isConnectedNXR)
				{
					return m_nxrObj.name + "[" + m_nxrObj.IP + "]";
				}
				else
				{
					return m_siteObj.Name + "[" + m_siteObj.Serial_Num + "]";
				}
			}
			catch
			{

			}
			return "";
		}

		/// <summary>
		/// Formats the extraction range and the 1-based camera numbers. A selection of cameras 0
		/// and 2 gives the camera part CAM 1,3, with a trailing comma.
		/// </summary>
		private string GetRemarkStringForFootageExtractionLog(FootageExtractionCtrl.FootageExtractionManager.FootageExtractionInfo info)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(info.ExtractionStartDateTime.ToString("dd/MM/yyyy HH:mm:ss"));
			sb.Append(" to ");
			sb.Append(info.ExtractionEndDateTime.ToString("dd/MM/yyyy HH:mm:ss"));
			sb.Append(" CAM ");
			for (int x = 0; x < info.CamSelectionList.Length; x++)
			{
				if (info.CamSelectionList[x])
				{
					sb.Append((x + 1));
					sb.Append(",");
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Records the add-extraction operation with that remark against info.SiteID.
		/// </summary>
		private void LogAddFootageExtration(FootageExtractionCtrl.FootageExtractionManager.FootageExtractionInfo info)
		{
			string remark = GetRemarkStringForFootageExtractionLog(info);
			m_ic.LogUserOperation(GarraRex.Objects.UserOperation.AddRemoteFootageExtraction,
				remark, info.SiteID);
		}
		
		/// <summary>
		/// Converts the 0-based selection into a space-separated list of 1-based camera numbers, so
		/// [true,false,true,true] becomes 1 3 4. It then asks the SDK to start the extraction with
		/// resume.
		/// </summary>
		private void m_remoteFootageExtractionWithResumeForm_OnAddScheduleEvent(object sender, FootageExtractionCtrl.FootageExtractionManager.FootageExtractionInfo info, bool isBeginSchedule)
		{
			// the actual order we pass to sdk will start from 1.
			// but here we use bool so it start from 0. Therefore we need + 1 when set the cam no int.
			bool[] camSelectionList = info.CamSelectionList;
			string camList = "";
			bool isFirst = true;
			for (short i=0; i<camSelectionList.Length; i++)
			{
				if (camSelectionList[i])
				{
                    if (!isFirst)
                    {
                        camList += " ";
                    }
					isFirst = false;
					camList += StringArithmetic.ConvertString((short)(i+1));
				}
			}

			#region set duplicated rec backup
			// duplicated backup 
			// must add before request server
			if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SUP_DUPLICATE_REC_BACKUP)))
			{
				// The chosen disk is set only when the device reports the duplicate-recording
				// backup feature. This is done before the extraction request so that request sees
				// it.
				m_sdkContainer.SetSelectedDuplicatedRecDisk(info.DiskIdx, 1);
			}
			#endregion

			
			AsyncLogWriter.logMessage(this, "request footage extraction- batch mode");
			int extractionResult = m_sdkContainer.RequestFootageExtractionWithResume(info.SearchStartDateTime, info.SearchEndDateTime, info.SearchSizeInMB, (Int16)info.ExtractionMode, camList, info.BatchFileFullPath, info.FrameInSecond);
			string errMsg;
			// A negative result is shown as a Disconnected error with its code; the form goes back
			// to waiting and site selection is re-enabled. On success site selection is locked.
			// sender must be a FootageExtractionWithResumeForm for these casts.
			if (extractionResult < 0)
			{
				errMsg = "";
				errMsg = LangTranslationLib.LangTranslator.Translate("Disconnected");
				MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Extraction error") + ":" + errMsg + " (" + extractionResult.ToString() + ")");

				((FootageExtractionWithResumeForm)sender).SetFootageExtractionFormStatus(FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus.WaitingForExtraction);
                ((FootageExtractionWithResumeForm)sender).SetEnableSiteSelection(true);
            }
            else
            {
                ((FootageExtractionWithResumeForm)sender).SetEnableSiteSelection(false);
			}



		}

		/// <summary>
		/// Marks the extraction as paused by hand before asking the SDK to stop, and returns the
		/// SDK's result code.
		/// </summary>
		private short ManualStopFootageExtraction()
		{
			bool isPausedOnly = true;
			m_isManualPausedFootageExtraction = isPausedOnly;	// record the action
			return m_sdkContainer.StopFootageExtraction();
		}

		/// <summary>
		/// Logs the start of an extraction with the connection remark from GetLogRemarkInfo.
		/// </summary>
		private void LogStartFootageExtration()
		{
			m_ic.LogUserOperation(GarraRex.Objects.UserOperation.StartRemoteFootageExtraction,
				GetLogRemarkInfo());
		}
		
		/// <summary>
		/// A pause goes through ManualStopFootageExtraction, and a negative result is logged.
		/// Either way the flag ends up equal to isPausedOnly, so a full stop clears it.
		/// </summary>
		private void m_remoteFootageExtractionWithResumeForm_OnFootageExtractionStoppedEvent(object sender, bool isPausedOnly)
		{
			if (isPausedOnly)
			{
				AsyncLogWriter.logMessage(this, "stop remote footage extraction");
				short rtnCode = ManualStopFootageExtraction();
				if (rtnCode < 0)
				{
					AsyncLogWriter.logError(this, "m_remoteFootageExtractionWithResumeForm_OnFootageExtractionStoppedEvent, Result code =" + rtnCode);
				}
			}
			m_isManualPausedFootageExtraction = isPausedOnly;
			AsyncLogWriter.logMessage(this, "m_isManualPausedFootageExtraction = " + m_isManualPausedFootageExtraction.ToString());
		}

		/// <summary>
		/// Handles the NXR IDs for a site only while a lookup is pending. The flag is cleared
		/// first, so later callbacks are ignored.
		/// </summary>
		private void m_ic_OnGetNXRIDbySiteSerialNoReceived(object sender, int[] NXR_IDs)
		{
			if (m_isGetNXRIDbySiteID)
			{
				m_isGetNXRIDbySiteID = false;
				AsyncLogWriter.logMessage(this, "Playback for a NX/MX site, numofNXR=" + NXR_IDs.Length);

				if (NXR_IDs.Length > 0)
				{
					// check which sureREC is connected
					for (int x = 0; x < NXR_IDs.Length; x++)
					{
						// The first ID found in the site tree wins. If none match, m_nxrObj is
						// left null from the last lookup.
						m_nxrObj = m_siteTreeViewManager.GetNXRObjectByNXRID(NXR_IDs[x].ToString());

						if (m_nxrObj != null)
						{
							break;
						}
					}
					if (m_nxrObj == null)
					{
						AsyncLogWriter.logMessage(this, "No matched sureREC");
						AsyncLogWriter.logError(this, "No matched sureREC");
						//If Site Support SD, allow user to view from SD Card
						if (m_siteObj.isSupportSD)
						{
							// With SD support the user may fall back to the SD card. The
							// connection is then marked as not NXR, and the log of
							// m_siteIDGoingToConnect is loaded from the current time.
							if ((MessageBox.Show(LangTranslationLib.LangTranslator.Translate("No suitable sureREC can be found for the selected site.") + "\r\n\r\n" + LangTranslationLib.LangTranslator.Translate("Would like to load from SD card?"), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) && (m_siteIDGoingToConnect != ""))
							{
								m_isConnectedNXR = false;
								GetRemotePlaybackLog(m_siteIDGoingToConnect, DateTime.Now, true);
							}
						}
						else //Site does not support SD, give hint and stop.
						{
							MessageBox.Show(LangTranslationLib.LangTranslator.Translate("No suitable sureREC can be found for the selected site."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						return;
					}
					else
					{
						AsyncLogWriter.logMessage(this, "Playback for a NX/MX site, getNXRID=" + NXR_IDs[0] + "name=" + m_nxrObj.name);
						m_isConnectedNXR = true;
					}

					// check whether recording info is needed to update
					if (m_nxrSettingsManager.GetIsNeedToUpdate())
					{
						// Out-of-date recording info is pushed to the database on a pool thread.
						// Otherwise the site's recording info is requested, and the reply goes to
						// m_getNXRSiteRecordingInfoReceivedDel.
						AsyncLogWriter.logMessage(this, "Need to update NXR to DB when playback");
						m_isUpdateAllRecordingInfoFromSureRecToDB = true;
						ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateAllRecordingInfoFromSureRecToDBHandle));
					}
					else
					{
						m_isGetNXRSiteRecordingInfo = true;
						m_ic.GetNXRSiteRecordingInfo(Convert.ToInt32(m_nxrObj.ID), m_getNXRSiteRecordingInfoReceivedDel);
					}
				}
				else
				{
					// An empty ID list means the site has no NXR to play from, so the user is told
					// and nothing is loaded.
					MessageBox.Show(LangTranslationLib.LangTranslator.Translate("No suitable sureREC can be found for the selected site."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
		}

		/// <summary>
		/// WaitCallback entry point for the thread pool; the state argument is ignored.
		/// </summary>
		private void UpdateAllRecordingInfoFromSureRecToDBHandle(object state)
		{
			m_nxrSettingsManager.TryPostUpdateAllRecordingInfoFromSureRecToDB();
		}
		#endregion
	}
}
