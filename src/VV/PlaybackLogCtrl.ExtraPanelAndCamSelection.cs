/*
 * Sizes the preview grid, the thumbnail-search grid and the recording log bar from the camera
 * count, image aspect ratio and thumbnail mode, and handles camera and section selection in the
 * playback log control. SetMaxNumOfCam clamps the camera count to the per-section limit, reruns
 * UpdateExtraPanelGUI and the size-changed handler only when the count changes, then shows one
 * camera index box per camera. The four section checkboxes behave as a radio group that raises
 * OnSectionChangedEvent. The camera combo box maps a camera index to its section before raising
 * OnCamSelectionChangedEvent. SetTempChangeDateTime relabels the time slots from a new start,
 * rebuilds the thumbnail-search time range and clears the search thumbnails under m_lockImages.
 */
#region Using Directives

using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using CommonClass;


using IntPtr = System.IntPtr;
using GarraRex.Objects;
using IC;
using LangTranslationLib;
using MelveTix;
using ProjectGlobal;
using FenriNia;
#endregion

namespace VV
{
	public partial class PlaybackLogCtrl : UserControl
	{
		#region Extra Control Event Handler

		/// <summary>
		/// This function is used to update TEM extra panel GUI
		/// </summary>
		public void UpdateExtraPanelGUI()
		{
			// Calls from another thread are marshalled to the UI thread, but only once the control
			// exists, because Invoke needs a window handle; before creation the layout runs on the
			// calling thread.
			if ((this.InvokeRequired) && (this.Created))
			{

				// Invoke runs this same method synchronously on the UI thread, so the return stops
				// the layout from running a second time on the worker thread.
				this.Invoke(new MethodInvoker(this.UpdateExtraPanelGUI));                
				return;
			}
			// Rows 3 and 4 start collapsed to zero absolute height; only the branch for
			// MAX_NUM_OF_CAM or more cameras turns them back into percent rows.
			tableLayoutPanelPreview.RowStyles[3].SizeType = SizeType.Absolute;
			tableLayoutPanelPreview.RowStyles[4].SizeType = SizeType.Absolute;
			tableLayoutPanelPreview.RowStyles[3].Height = 0;
			tableLayoutPanelPreview.RowStyles[4].Height = 0;
			// Every preview picture box follows m_isSupportPreview, and Visible is written only
			// when it differs.
			for (int i = 0; i < m_previewPictureBox.Length; i++)
			{
				if (m_previewPictureBox[i].Visible != m_isSupportPreview)
				{
					m_previewPictureBox[i].Visible = m_isSupportPreview;
				}
			}

			// In AllThumbnailModes both grids take the preview tab's width; in the search and
			// face-detection modes they take the search tab's width, and only while preview is
			// supported.
			if (GetReqThumbnailMode() == ReqThumbnailModes.AllThumbnailModes)
			{
				if (tableLayoutPanelPreview.Width != tabPagePreview.Width)
				{
					tableLayoutPanelPreview.Width = tabPagePreview.Width;
					tableLayoutPanelTNSearchMode.Width = tabPagePreview.Width;
				}
			}
			else if ((GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode) || (GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode))
			{
				if (m_isSupportPreview)
				{
					if (tableLayoutPanelTNSearchMode.Width != tabPageTNSearchMode.Width)
					{
						tableLayoutPanelPreview.Width = tabPageTNSearchMode.Width;
						tableLayoutPanelTNSearchMode.Width = tabPageTNSearchMode.Width;
					}
				}
			}

			tableLayoutPanelPreview.RowStyles[3].SizeType = SizeType.Absolute;
			tableLayoutPanelPreview.RowStyles[4].SizeType = SizeType.Absolute;
			tableLayoutPanelPreview.RowStyles[3].Height = 0;
			tableLayoutPanelPreview.RowStyles[4].Height = 0;
			// Four cameras use one row of four 25% columns; the log bar is 395 tall with
			// duplicated recording logs and 360 otherwise, and the splitter sits at that height.
			if (m_maxCamNum == 4)
			{
				if (m_isSupportDuplicatedRecordingLog)
				{
					recordingLogBarPanel.Height = 395;
				}
				else
				{
					recordingLogBarPanel.Height = 360;
				}
				splitContainer1.SplitterDistance = recordingLogBarPanel.Height;
				if (m_isSupportPreview)
				{
					tableLayoutPanelPreview.RowStyles[1].Height = 100;
					tableLayoutPanelPreview.RowStyles[2].Height = 0;

					tableLayoutPanelPreview.ColumnStyles[0].Width = 25;
					tableLayoutPanelPreview.ColumnStyles[1].Width = 25;
					tableLayoutPanelPreview.ColumnStyles[2].Width = 25;
					tableLayoutPanelPreview.ColumnStyles[3].Width = 25;
					tableLayoutPanelPreview.ColumnStyles[4].Width = 0;
					tableLayoutPanelPreview.ColumnStyles[5].Width = 0;
					tableLayoutPanelPreview.ColumnStyles[6].Width = 0;
					tableLayoutPanelPreview.ColumnStyles[7].Width = 0;

					if (m_isPreviewImageRatio4To3)
					{
						// Grid height is one image height plus 70: at a width of 800, each column
						// is 200 wide, 200 / 4 * 3 = 150, so the height is 220, capped at the
						// preview tab's height.
						double imgWidthOfPic = tableLayoutPanelPreview.Width / 4.0 / 4.0 * 3.0;
						int finalHeight = ((int)imgWidthOfPic) + 30 + 20 + 20;

						if (finalHeight <= tabPagePreview.Height)
						{
							if (tableLayoutPanelPreview.Height != finalHeight)
							{
								tableLayoutPanelPreview.Height = finalHeight;
							}
						}
						else
						{
							tableLayoutPanelPreview.Height = tabPagePreview.Height;
						}
					}
					else
					{
						// The 16:9 case at a width of 800: 200 / 16 * 9 = 112.5 truncates to 112,
						// giving a height of 182.
						double imgWidthOfPic = tableLayoutPanelPreview.Width / 4.0 / 16.0 * 9.0;
						int finalHeight = ((int)imgWidthOfPic) + 30 + 20 + 20;

						if (finalHeight <= tabPagePreview.Height)
						{
							if (tableLayoutPanelPreview.Height != finalHeight)
							{
								tableLayoutPanelPreview.Height = finalHeight;
							}
						}
						else
						{
							tableLayoutPanelPreview.Height = tabPagePreview.Height;
						}
					}
				}
			}
			else if ((m_maxCamNum == 6) || (m_maxCamNum == 9) ||
					 (m_maxCamNum == 8) || (m_maxCamNum == 12))
			{
				// Six, eight, nine and twelve cameras share the log bar height rule; the column
				// count and the number of image rows depend on the count below.
				if (m_isSupportDuplicatedRecordingLog)
				{
					recordingLogBarPanel.Height = 395;
				}
				else
				{
					recordingLogBarPanel.Height = 360;
				}
				if (m_isSupportPreview)
				{
					// With preview shown on a control 700 or less tall, the splitter is fixed at
					// 200 instead of the log bar height, which leaves more room for the preview
					// grid.
					if (this.Height <= 700)
					{
						splitContainer1.SplitterDistance = 200;
					}
					else
					{
						splitContainer1.SplitterDistance = recordingLogBarPanel.Height;
					}
				}
				else
				{
					splitContainer1.SplitterDistance = recordingLogBarPanel.Height;
				}
				if (m_isSupportPreview)
				{
					// Six cameras fit in one full-height row; eight, nine and twelve are split
					// across two 50% rows.
					if (m_maxCamNum == 6)
					{
						tableLayoutPanelPreview.RowStyles[1].Height = 100;
						tableLayoutPanelPreview.RowStyles[2].Height = 0;
					}
					else
					{
						tableLayoutPanelPreview.RowStyles[1].Height = 50;
						tableLayoutPanelPreview.RowStyles[2].Height = 50;
					}
					if (m_maxCamNum == 6)
					{
						// Six equal columns of 100 / 6, about 16.67% each, with columns 6 and 7
						// collapsed.
						tableLayoutPanelPreview.ColumnStyles[0].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[1].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[2].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[3].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[4].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[5].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[6].Width = 0;
						tableLayoutPanelPreview.ColumnStyles[7].Width = 0;

						if (m_isPreviewImageRatio4To3)
						{
							double imgWidthOfPic = tableLayoutPanelPreview.Width / 6.0 / 4.0 * 3.0;
							int finalHeight = ((int)imgWidthOfPic) + 30 + 20 + 20;

							if (finalHeight <= tabPagePreview.Height)
							{
								if (tableLayoutPanelPreview.Height != finalHeight)
								{
									tableLayoutPanelPreview.Height = finalHeight;
								}
							}
							else
							{
								tableLayoutPanelPreview.Height = tabPagePreview.Height;
							}
						}
						else
						{
							double imgWidthOfPic = tableLayoutPanelPreview.Width / 6.0 / 16.0 * 9.0;
							int finalHeight = ((int)imgWidthOfPic) + 30 + 20 + 20;

							if (finalHeight <= tabPagePreview.Height)
							{
								if (tableLayoutPanelPreview.Height != finalHeight)
								{
									tableLayoutPanelPreview.Height = finalHeight;
								}
							}
							else
							{
								tableLayoutPanelPreview.Height = tabPagePreview.Height;
							}
						}
					}
					else if (m_maxCamNum == 8)
					{
						// Eight cameras use four columns over two rows, so the image height is
						// doubled: at a width of 800 with 4:3, 150 * 2 + 70 = 370.
						tableLayoutPanelPreview.ColumnStyles[0].Width = 25;
						tableLayoutPanelPreview.ColumnStyles[1].Width = 25;
						tableLayoutPanelPreview.ColumnStyles[2].Width = 25;
						tableLayoutPanelPreview.ColumnStyles[3].Width = 25;
						tableLayoutPanelPreview.ColumnStyles[4].Width = 0;
						tableLayoutPanelPreview.ColumnStyles[5].Width = 0;
						tableLayoutPanelPreview.ColumnStyles[6].Width = 0;
						tableLayoutPanelPreview.ColumnStyles[7].Width = 0;
						if (m_isPreviewImageRatio4To3)
						{
							double imgWidthOfPic = tableLayoutPanelPreview.Width / 4.0 / 4.0 * 3.0;
							int finalHeight = ((int)imgWidthOfPic) * 2 + 30 + 20 + 20;

							if (finalHeight <= tabPagePreview.Height)
							{
								if (tableLayoutPanelPreview.Height != finalHeight)
								{
									tableLayoutPanelPreview.Height = finalHeight;
								}
							}
							else
							{
								tableLayoutPanelPreview.Height = tabPagePreview.Height;
							}
						}
						else
						{
							double imgWidthOfPic = tableLayoutPanelPreview.Width / 4.0 / 16.0 * 9.0;
							int finalHeight = ((int)imgWidthOfPic) * 2 + 30 + 20 + 20;

							if (finalHeight <= tabPagePreview.Height)
							{
								if (tableLayoutPanelPreview.Height != finalHeight)
								{
									tableLayoutPanelPreview.Height = finalHeight;
								}
							}
							else
							{
								tableLayoutPanelPreview.Height = tabPagePreview.Height;
							}
						}
					}
					else if (m_maxCamNum == 9)
					{ 
						// Nine cameras use five 20% columns over two rows, which gives ten cells.
						tableLayoutPanelPreview.ColumnStyles[0].Width = (float)(100.0 / 5.0);
						tableLayoutPanelPreview.ColumnStyles[1].Width = (float)(100.0 / 5.0);
						tableLayoutPanelPreview.ColumnStyles[2].Width = (float)(100.0 / 5.0);
						tableLayoutPanelPreview.ColumnStyles[3].Width = (float)(100.0 / 5.0);
						tableLayoutPanelPreview.ColumnStyles[4].Width = (float)(100.0 / 5.0);
						tableLayoutPanelPreview.ColumnStyles[5].Width = 0;
						tableLayoutPanelPreview.ColumnStyles[6].Width = 0;
						tableLayoutPanelPreview.ColumnStyles[7].Width = 0;
						if (m_isPreviewImageRatio4To3)
						{
							double imgWidthOfPic = tableLayoutPanelPreview.Width / 5.0 / 4.0 * 3.0;
							int finalHeight = ((int)imgWidthOfPic) * 2 + 30 + 20 + 20;

							if (finalHeight <= tabPagePreview.Height)
							{
								if (tableLayoutPanelPreview.Height != finalHeight)
								{
									tableLayoutPanelPreview.Height = finalHeight;
								}
							}
							else
							{
								tableLayoutPanelPreview.Height = tabPagePreview.Height;
							}
						}
						else
						{
							double imgWidthOfPic = tableLayoutPanelPreview.Width / 5.0 / 16.0 * 9.0;
							int finalHeight = ((int)imgWidthOfPic) * 2 + 30 + 20 + 20;

							if (finalHeight <= tabPagePreview.Height)
							{
								if (tableLayoutPanelPreview.Height != finalHeight)
								{
									tableLayoutPanelPreview.Height = finalHeight;
								}
							}
							else
							{
								tableLayoutPanelPreview.Height = tabPagePreview.Height;
							}
						}
					}
					else if (m_maxCamNum == 12)
					{
						// Twelve cameras use six columns of about 16.67% over two rows.
						tableLayoutPanelPreview.ColumnStyles[0].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[1].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[2].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[3].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[4].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[5].Width = (float)(100.0 / 6.0);
						tableLayoutPanelPreview.ColumnStyles[6].Width = 0;
						tableLayoutPanelPreview.ColumnStyles[7].Width = 0;
						if (m_isPreviewImageRatio4To3)
						{
							double imgWidthOfPic = tableLayoutPanelPreview.Width / 6.0 / 4.0 * 3.0;
							int finalHeight = ((int)imgWidthOfPic) * 2 + 30 + 20 + 20;

							if (finalHeight <= tabPagePreview.Height)
							{
								if (tableLayoutPanelPreview.Height != finalHeight)
								{
									tableLayoutPanelPreview.Height = finalHeight;
								}
							}
							else
							{
								tableLayoutPanelPreview.Height = tabPagePreview.Height;
							}
						}
						else
						{
							double imgWidthOfPic = tableLayoutPanelPreview.Width / 6.0 / 16.0 * 9.0;
							int finalHeight = ((int)imgWidthOfPic) * 2 + 30 + 20 + 20;

							if (finalHeight <= tabPagePreview.Height)
							{
								if (tableLayoutPanelPreview.Height != finalHeight)
								{
									tableLayoutPanelPreview.Height = finalHeight;
								}
							}
							else
							{
								tableLayoutPanelPreview.Height = tabPagePreview.Height;
							}
						}
					}
				}
			}
			else if ((m_maxCamNum >= ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM_BEFORE_1_22) && (m_maxCamNum < ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM))
			{
				// Counts from MAX_NUM_OF_CAM_BEFORE_1_22 up to just below MAX_NUM_OF_CAM get a
				// 500-tall log bar; the splitter goes to 300 on a short control and to Height -
				// 500 otherwise, so a 900-tall control gets 400.
				if (recordingLogBarPanel.Height != 500)
				{
					recordingLogBarPanel.Height = 500;
				}
				int startDefaultSpliterDis = (360 - 60);
				if (this.Height <= 700)
				{
					if (splitContainer1.SplitterDistance != startDefaultSpliterDis)
					{
						splitContainer1.SplitterDistance = startDefaultSpliterDis;
					}
				}
				else
				{
					if (splitContainer1.SplitterDistance != (this.Height - 500))
					{
						splitContainer1.SplitterDistance = this.Height - 500;
					}
				}
				// Without preview the splitter is pushed to the full control height, overriding
				// the distance just set.
				if (!m_isSupportPreview)
				{
					splitContainer1.SplitterDistance = this.Height;
				}

				// Eight columns of 12.5% over two 50% rows, so the cameras fill sixteen cells.
				if (m_isSupportPreview)
				{
					tableLayoutPanelPreview.RowStyles[1].Height = 50;
					tableLayoutPanelPreview.RowStyles[2].Height = 50;

					tableLayoutPanelPreview.ColumnStyles[0].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[1].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[2].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[3].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[4].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[5].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[6].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[7].Width = 100.0f / 8;
				}

				// This height is computed even when preview is off: at a width of 1600 with 4:3,
				// 1600 / 8 = 200, 200 / 4 * 3 = 150, and 150 * 2 + 70 = 370.
				if (m_isPreviewImageRatio4To3)
				{
					double imgWidthOfPic = tableLayoutPanelPreview.Width / 8.0 / 4.0 * 3.0;
					int finalHeight = ((int)imgWidthOfPic) * 2 + 30 + 20 + 20;

					if (finalHeight <= tabPagePreview.Height)
					{
						if (tableLayoutPanelPreview.Height != finalHeight)
						{
							tableLayoutPanelPreview.Height = finalHeight;
						}
					}
					else
					{
						tableLayoutPanelPreview.Height = tabPagePreview.Height;
					}
				}
				else
				{
					double imgWidthOfPic = tableLayoutPanelPreview.Width / 8.0 / 16.0 * 9.0;
					int finalHeight = ((int)imgWidthOfPic) * 2 + 30 + 20 + 20;

					if (finalHeight <= tabPagePreview.Height)
					{
						if (tableLayoutPanelPreview.Height != finalHeight)
						{
							tableLayoutPanelPreview.Height = finalHeight;
						}
					}
					else
					{
						tableLayoutPanelPreview.Height = tabPagePreview.Height;
					}
				}
			}
			else if (m_maxCamNum >= ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM)
			{
				// MAX_NUM_OF_CAM or more cameras get a 700-tall log bar and the same splitter
				// rule, except that face-detection mode starts the splitter at 600 instead of 300.
				if (recordingLogBarPanel.Height != 700)
				{
					recordingLogBarPanel.Height = 700;
				}
				int startDefaultSpliterDis = (360 - 60);
				if (GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode)
				{
					startDefaultSpliterDis = (360 + 60 + 180);
				}
				if (this.Height <= 700)
				{
					if (splitContainer1.SplitterDistance != startDefaultSpliterDis)
					{
						splitContainer1.SplitterDistance = startDefaultSpliterDis;
					}
				}
				else
				{
					if (splitContainer1.SplitterDistance != (this.Height - 500))
					{
						splitContainer1.SplitterDistance = this.Height - 500;
					}
				}
				if (m_isSupportPreview)
				{
					tableLayoutPanelPreview.RowStyles[1].Height = 25;
					tableLayoutPanelPreview.RowStyles[2].Height = 25;
					// Rows 3 and 4 go back to Percent here, undoing the zero-height absolute style
					// set at the top, so the grid has four 25% rows.
					tableLayoutPanelPreview.RowStyles[3].SizeType = SizeType.Percent;
					tableLayoutPanelPreview.RowStyles[4].SizeType = SizeType.Percent;
					tableLayoutPanelPreview.RowStyles[3].Height = 25;
					tableLayoutPanelPreview.RowStyles[4].Height = 25;
					tableLayoutPanelPreview.ColumnStyles[0].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[1].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[2].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[3].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[4].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[5].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[6].Width = 100.0f / 8;
					tableLayoutPanelPreview.ColumnStyles[7].Width = 100.0f / 8;
				}

				if (m_isPreviewImageRatio4To3)
				{
					double imgWidthOfPic = tableLayoutPanelPreview.Width / 8.0 / 4.0 * 3.0;
					// Four image rows: at a width of 1600 with 16:9, 200 / 16 * 9 = 112.5
					// truncates to 112, and 112 * 4 + 70 = 518.
					int finalHeight = ((int)imgWidthOfPic) * 4 + 30 + 20 + 20;

					if (finalHeight <= tabPagePreview.Height)
					{
						if (tableLayoutPanelPreview.Height != finalHeight)
						{
							tableLayoutPanelPreview.Height = finalHeight;
						}
					}
					else
					{
						tableLayoutPanelPreview.Height = tabPagePreview.Height;
					}
				}
				else
				{
					double imgWidthOfPic = tableLayoutPanelPreview.Width / 8.0 / 16.0 * 9.0;
					int finalHeight = ((int)imgWidthOfPic) * 4 + 30 + 20 + 20;

					if (finalHeight <= tabPagePreview.Height)
					{
						if (tableLayoutPanelPreview.Height != finalHeight)
						{
							tableLayoutPanelPreview.Height = finalHeight;
						}
					}
					else
					{
						tableLayoutPanelPreview.Height = tabPagePreview.Height;
					}
				}
			}
			// The search grid is sized on its own from its own width as eight columns and three
			// image rows, capped at the search tab's height.
			if ((GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode) || (GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode))
			{
				if (m_isSupportPreview)
				{
					if (m_isPreviewImageRatio4To3)
					{
						double imgWidthOfPic = tableLayoutPanelTNSearchMode.Width / 8.0 / 4.0 * 3.0;
						int finalHeight = ((int)imgWidthOfPic) * 3 + 30 + 20 + 20;

						if (finalHeight <= tabPageTNSearchMode.Height)
						{
							if (tableLayoutPanelTNSearchMode.Height != finalHeight)
							{
								tableLayoutPanelTNSearchMode.Height = finalHeight;
							}
						}
						else
						{
							tableLayoutPanelTNSearchMode.Height = tabPageTNSearchMode.Height;
						}
					}
					else
					{
						double imgWidthOfPic = tableLayoutPanelTNSearchMode.Width / 8.0 / 16.0 * 9.0;
						int finalHeight = ((int)imgWidthOfPic) * 3 + 30 + 20 + 20;

						if (finalHeight <= tabPageTNSearchMode.Height)
						{
							if (tableLayoutPanelTNSearchMode.Height != finalHeight)
							{
								tableLayoutPanelTNSearchMode.Height = finalHeight;
							}
						}
						else
						{
							tableLayoutPanelTNSearchMode.Height = tabPageTNSearchMode.Height;
						}
					}
				}
			}
			tableLayoutPanelTNSearchMode.Width = tableLayoutPanelTNSearchMode.Width;
			// Both log panels are repainted because their heights or the splitter may have
			// changed; the face-detection layout update runs after all sizes above are set.
			recordingLogBarPanel.Invalidate();
			recordingLogDateTimePanel.Invalidate();

			UpdateFaceDetectionLayoutSize();
		}

		/// <summary>
		/// A request above the per-section limit is reduced to that limit, and the full relayout
		/// runs only on a real change, passing null event args to the size handler; the face bar
		/// and the camera index boxes are updated on every call, and the first camNum boxes are
		/// shown.
		/// </summary>
		public void SetMaxNumOfCam(int camNum)
		{
			if (camNum > GetMaxNumOfCamInPlaybackSecion())
			{
				camNum = GetMaxNumOfCamInPlaybackSecion();
			}
            if (camNum != m_maxCamNum)
            {
                m_maxCamNum = camNum;
                UpdateExtraPanelGUI();
                PlaybackLogCtrl_SizeChanged(this, null);
            }

          
			faceDetectionFunctionBar.SetCamNum(camNum);
            for (short i = 0; i < m_cameraIdxTextBox.Length; i++)
            {
                if (i < camNum)
                {
                    m_cameraIdxTextBox[i].Visible = true;
                }
                else
                {
                    m_cameraIdxTextBox[i].Visible = false;
                }
            }
		}
		/// <summary>
		/// NXR or TVT mode selects the NXR per-section camera limit; every section calculation in
		/// this control divides by this value.
		/// </summary>
		public int GetMaxNumOfCamInPlaybackSecion()
		{
			if ((m_isNXR) || (m_isTvt))
			{
				return Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR;
			}
			return Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
		}
		public void SetMaxSiteInMultiSession(int maxSite)
		{
            m_maxSite = maxSite;
			// The section count rounds up: with a limit of 16 and 40 sites, 40 / 16 = 2 with
			// remainder 8, so 3 sections and the first three checkboxes are shown; more than four
			// sections still shows only the four boxes.
			int n = m_maxSite / GetMaxNumOfCamInPlaybackSecion();
			if ((m_maxSite % GetMaxNumOfCamInPlaybackSecion()) > 0)
			{
				n += 1;
			}
            CheckBox[] checkBox = new CheckBox[4] { nxrSec1CheckBox, nxrSec2CheckBox, nxrSec3CheckBox, nxrSec4CheckBox };
            for (int i = 0; i < checkBox.Length; i++)
            {
                if (i < n)
                {
                    checkBox[i].Visible = true;
                }
                else
                {
                    checkBox[i].Visible = false;
                }
            }
		}
		/// <summary>
		/// The raw array, nulls included, is stored, but null names are dropped from the combo box,
		/// so a combo index matches the array index only while no null comes before it.
		/// </summary>
		public void SetSelectedCamName(string[] camName)
		{
            m_selectedCamNameList = camName;
			this.selectedCamComboBox.Items.Clear();
			List<string> camNameList = new List<string>();
			for (int i = 0; i < camName.Length; i++)
			{
				if (camName[i] != null)
				{
					camNameList.Add(camName[i]);
				}
			}
			this.selectedCamComboBox.Items.AddRange(camNameList.ToArray());
		}
		public void SetIsTvt(bool isTvt)
		{
			m_isTvt = isTvt;
		}
		public void SetIs32CamGarraRex(bool is32CamGarraRex)
		{
			m_is32CamGarraRex = is32CamGarraRex;
		}
		/// <summary>
		/// Only stores the NXR flag, which changes the per-section limit; no relayout or checkbox
		/// update happens here.
		/// </summary>
		public void SetNXRFunctionPanelVisible(bool visible)
		{
			m_isNXR = visible;
		}
		/// <summary>
		/// Shared click handler for the four section checkboxes: the clicked box is checked, the
		/// others are cleared, and its position becomes the current section.
		/// </summary>
		private void nxrSec1CheckBox_Click(object sender, EventArgs e)
		{
            CheckBox[] checkBox = new CheckBox[4] { nxrSec1CheckBox, nxrSec2CheckBox, nxrSec3CheckBox, nxrSec4CheckBox };
            for (int i = 0; i < checkBox.Length; i++)
            {
                if ((CheckBox)sender == checkBox[i])
                {
                    checkBox[i].Checked = true;
                    m_currentSelectedSection = i;
                }
                else
                {
                    checkBox[i].Checked = false;
                }
            }

            // The event is raised even when the sender matched none of the boxes, in which case
            // the section index keeps its previous value.
            if (OnSectionChangedEvent != null)
            {
                OnSectionChangedEvent(m_currentSelectedSection);
            }
		}
        private void selectedCamComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_selectedCamIndex = selectedCamComboBox.SelectedIndex;
            // Integer division gives the section: with a limit of 16, camera 20 falls in section
            // 1; a cleared selection of -1 truncates toward zero and gives section 0.
            int selectedSection = Convert.ToInt32(m_selectedCamIndex / GetMaxNumOfCamInPlaybackSecion());
            if (selectedSection != m_currentSelectedSection)
            {
                // Switching sections goes through the checkbox click handler, so the checkboxes
                // and OnSectionChangedEvent stay in step with the combo box; within the same
                // section only a repaint is needed.
                CheckBox[] checkBox = new CheckBox[4] { nxrSec1CheckBox, nxrSec2CheckBox, nxrSec3CheckBox, nxrSec4CheckBox };
                nxrSec1CheckBox_Click(checkBox[selectedSection], null);
            }
            else
            {
                recordingLogBarPanel.Invalidate();
                recordingLogDateTimePanel.Invalidate();
            }

            // The camera event is raised after any section change, so subscribers see the new
            // section first.
            if (OnCamSelectionChangedEvent != null)
            {
                OnCamSelectionChangedEvent(m_selectedCamIndex);
            }
        }
		public void ChangeNXRCamIndex(int camIndex)
		{
			try
			{
				// Setting SelectedIndex to the value it already has raises no change event, so the
				// handler is also called directly; an out-of-range index throws and is only
				// logged.
				selectedCamComboBox.SelectedIndex = camIndex;
				selectedCamComboBox_SelectedIndexChanged(this, null);

				// In production builds with a loaded report, the thumbnail-search camera follows
				// as well, and the search tab title gets the translated label plus that camera's
				// index text.
				if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER && IsLoadProductionReport)
				{
					m_selectedCamIndex = camIndex;
					m_selectedTnSearchCamIndex = camIndex;
					if (OnSelectedTnSearchCamIndexChangedEvent != null)
					{
						OnSelectedTnSearchCamIndexChangedEvent(m_selectedTnSearchCamIndex);
					}
					this.tabPageTNSearchMode.Text = LangTranslator.Translate("Thumbnail search") + ":" + m_cameraIdxTextBox[m_selectedTnSearchCamIndex].Text;
				}
			}
			catch (Exception ex)
			{
				AsyncLogWriter.logCatch(this, ex);
			}
		}
		public void SetBookmark(BookMarkObj[] bookmarkObj)
		{
			m_bookmarkObj = bookmarkObj;
		}
		public void SetIsTempChangeDateTime(bool isTemp)
		{
			m_isTempChangeDateTime = isTemp;
		}
		/// <summary>
		/// Shifts a start date toward the middle of the visible log: with N slots, MIN adds N/2
		/// minutes truncated, TEN_MINS adds 10 * N / 2 minutes, DAY adds N/2 days and MONTH adds
		/// N/2 months.
		/// </summary>
		public DateTime GetMiddleOfDate(DateTime requestedDateTime)
		{
			try
			{
				if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MIN)
				{
					requestedDateTime = requestedDateTime.AddMinutes((int)((double)Global.MAX_NUM_OF_RECORDING_LOG / 2.0));
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.TEN_MINS)
				{
					requestedDateTime = requestedDateTime.AddMinutes((int)(10.0 * Global.MAX_NUM_OF_RECORDING_LOG / 2.0));
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.HOUR)
				{
					// HOUR mode instead moves back to midnight of the same day by subtracting
					// hours, minutes and seconds; milliseconds are left as they are.
					requestedDateTime = requestedDateTime.AddHours(-requestedDateTime.Hour);
					requestedDateTime = requestedDateTime.AddMinutes(-requestedDateTime.Minute);
					requestedDateTime = requestedDateTime.AddSeconds(-requestedDateTime.Second);
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.DAY)
				{
					requestedDateTime = requestedDateTime.AddDays(((int)((double)Global.MAX_NUM_OF_RECORDING_LOG / 2.0)));
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MONTH)
				{
					requestedDateTime = requestedDateTime.AddMonths((int)((double)Global.MAX_NUM_OF_RECORDING_LOG / 2.0));
				}
			}
			catch (Exception ex)
			{
				AsyncLogWriter.logCatch(this, ex);
			}
			return requestedDateTime;
		}
		public void SetTempChangeDateTime(DateTime startDateTime)
		{
			// Does nothing until a search range array exists, because the range end points below
			// are written into it.
			if (m_searchedRecordingLogRange == null)
			{
				return;
			}
			m_isTempChangeDateTime = true;
			// The temporary flag is set and the selected slot cleared before the picker moves, so
			// the picker shows the middle date while no slot is selected.
			m_selectedDateTimeIndex = -1;
			dateTimePickerSelectedDateTime.Value = GetMiddleOfDate(startDateTime);
			UpdateSelectedDateTimeGUI();
			// Each slot i is labelled with the start plus i display units, for example start + i *
			// 10 minutes in TEN_MINS mode.
			for (int i = 0; i < m_recordingLog.Length; i++)
			{
				if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MIN)
				{
					AddRecordingLogToTimePanel(i, startDateTime.AddMinutes(i));
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.TEN_MINS)
				{
					AddRecordingLogToTimePanel(i, startDateTime.AddMinutes(i * 10));
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.HOUR)
				{
					AddRecordingLogToTimePanel(i, startDateTime.AddHours(i));
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.DAY)
				{
					AddRecordingLogToTimePanel(i, startDateTime.AddDays(i));
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MONTH)
				{
					AddRecordingLogToTimePanel(i, startDateTime.AddMonths(i));
				}
			}

			// The range starts at the start label's tag; the end uses the end label's tag when
			// that index is a real slot, otherwise one unit past the last slot, so in MIN mode a
			// last tag of 10:29 gives an end of 10:30.
			m_searchedRecordingLogRange[0] = (DateTime)m_datetimeIdxLbl[this.TnSearchModeDateTimeStartIndex].Tag;
			if ((this.TnSearchModeDateTimeEndIndex) < Global.MAX_NUM_OF_RECORDING_LOG)
			{
				m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1] = (DateTime)m_datetimeIdxLbl[this.TnSearchModeDateTimeEndIndex].Tag;
			}
			else
			{
				if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MIN)
				{
					m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1] = ((DateTime)m_datetimeIdxLbl[this.TnSearchModeDateTimeEndIndex - 1].Tag).AddMinutes(1);
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.TEN_MINS)
				{
					m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1] = ((DateTime)m_datetimeIdxLbl[this.TnSearchModeDateTimeEndIndex - 1].Tag).AddMinutes(10);
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.HOUR)
				{
					m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1] = ((DateTime)m_datetimeIdxLbl[this.TnSearchModeDateTimeEndIndex - 1].Tag).AddHours(1);
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.DAY)
				{
					m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1] = ((DateTime)m_datetimeIdxLbl[this.TnSearchModeDateTimeEndIndex - 1].Tag).AddDays(1);
				}
				else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MONTH)
				{
					m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1] = ((DateTime)m_datetimeIdxLbl[this.TnSearchModeDateTimeEndIndex - 1].Tag).AddMonths(1);
				}
			}
			TimeSpan timeSpan = m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1] - m_searchedRecordingLogRange[0];
			// Intermediate search times are evenly spaced and truncated to whole minutes: a range
			// from 10:00 to 11:00 over 7 entries steps by 10 minutes, giving 10:00, 10:10 through
			// 11:00.
			double diffMinUnit = timeSpan.TotalMinutes / (m_searchedRecordingLogRange.Length - 1);
			m_tnSearchModeDateTime[0] = m_searchedRecordingLogRange[0];
			// The last entry is read from the range using the search array's length, so both
			// arrays must be the same length.
			m_tnSearchModeDateTime[m_tnSearchModeDateTime.Length - 1] = m_searchedRecordingLogRange[m_tnSearchModeDateTime.Length - 1];
			for (int i = 1; i < m_tnSearchModeDateTime.Length - 1; i++)
			{
				m_tnSearchModeDateTime[i] = m_searchedRecordingLogRange[0].AddMinutes(i * diffMinUnit);
				m_tnSearchModeDateTime[i] = new DateTime(m_tnSearchModeDateTime[i].Year, m_tnSearchModeDateTime[i].Month, m_tnSearchModeDateTime[i].Day, m_tnSearchModeDateTime[i].Hour, m_tnSearchModeDateTime[i].Minute, 0);
			}

			recordingLogDateTimePanel.Invalidate();
			// Each search thumbnail is cleared under m_lockImages; the background image is
			// disposed before the reference is dropped so its bitmap resources are released at
			// once.
			for (int i = 0; i < m_tnSearchPictureBox.Length; i++)
			{
				bool gotLock = false;
				try
				{
					// Monitor.Enter with the ref flag lets the finally block release the lock only
					// when it was actually acquired.
					Monitor.Enter(m_lockImages, ref gotLock);
					if (m_tnSearchPictureBox[i].BackgroundImage != null)
					{
						m_tnSearchPictureBox[i].BackgroundImage.Dispose();
					}
					m_tnSearchPictureBox[i].BackgroundImage = null;
					m_tnSearchPictureBox[i].Image = null;
					m_tnSearchPictureBox[i].Invalidate();
				}
				finally
				{
					if (gotLock == true)
					{
						Monitor.Exit(m_lockImages);
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the same step in minutes as SetTempChangeDateTime: from 10:00 to 12:00 over 9
		/// entries, 120 / 8 = 15; a one-element range divides by zero and yields NaN rather than
		/// throwing.
		/// </summary>
		private double GetTheTnSearchDifferentMinUnit()
		{
			DateTime start = m_searchedRecordingLogRange[0];
			DateTime end = m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1];
			TimeSpan span = end - start;
			double diffMinUnit = span.TotalMinutes / (m_searchedRecordingLogRange.Length - 1);
			return diffMinUnit;
		}
		#endregion Extra Control Event Handler
	}
}
