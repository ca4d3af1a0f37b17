/*
 * Places a component dragged onto the site map and loads a video view's cameras onto it. The drop
 * handler turns the screen drop point into a picture-box position and keeps the dropped item
 * inside the box. In Add mode it copies the position into the current video view or custom image.
 * For a new item it also appends a copy to the matching list and counts it, but only when
 * CheckMaximumComponentsAchieve returns true. SetAssociatedVideoViewID requests a view's XML, and
 * the one-shot reply handler rebuilds m_cameraObj, laying cameras out in rows through
 * GetNextPosition.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelveTix;
using RenroVex;
using VideoViewXml;

namespace VV.SiteMapCtrl
{
	public partial class SiteMapEditor : Form
	{
		/// <summary>
		/// Releases the designer components only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null) {
				components.Dispose();}
			base.Dispose( disposing );
		}

		private void siteMapPictureBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				// Get the locaton of the item you dragged & dropped
				Point itemLocation = this.siteMapPictureBox.PointToClient( new Point ( e.X , e.Y ));
				// Adjust the location with the position where you just clicked it upon drag operation
				itemLocation.X -= m_adjustPoint.X;
				// Taking away the grab offset moves the item's top-left corner, not the cursor, to
				// the drop point.
				itemLocation.Y -= m_adjustPoint.Y;
				// Check for x-axis overflow
				if ( itemLocation.X > this.siteMapPictureBox.Width - m_objectSize.X)
					itemLocation.X = this.siteMapPictureBox.Width - m_objectSize.X;
				// Check for x-axis underflow
				else if ( itemLocation.X < 0)
					itemLocation.X = 0;
				// Check for y-axis overflow
				if ( itemLocation.Y > this.siteMapPictureBox.Height - m_objectSize.Y)
					itemLocation.Y = this.siteMapPictureBox.Height - m_objectSize.Y;
				// Check for y-axis underflow
				else if ( itemLocation.Y < m_nameSpace )
					itemLocation.Y = 10;

				// Lines and rectangles do not move m_rectangle when dropped.
				if (m_componentType != ObjectIndex.LINE && m_componentType != ObjectIndex.RECT)
				{
					m_rectangle.Location = new Point(itemLocation.X, itemLocation.Y);
				}

				XMLVideoViewObj xmlVideoViewObj;
				SensorObj sensorObj;

				switch (m_componentType)
				{
					case ObjectIndex.VIDEO_VIEW:
						switch (m_editMode)
						{
							case EditMode.Add:
								{
									m_currentXMLVideoViewObj.location.X = itemLocation.X;
									m_currentXMLVideoViewObj.location.Y = itemLocation.Y;

									// Dropping an existing item only updates the current object's
									// location; only a new item is appended to the list.
									if (m_isNew)
									{
										if (CheckMaximumComponentsAchieve())
										{
											sensorObj = new SensorObj();
											xmlVideoViewObj = new XMLVideoViewObj();
											xmlVideoViewObj.location = m_currentXMLVideoViewObj.location;
											xmlVideoViewObj.viewID = m_currentXMLVideoViewObj.viewID;
											xmlVideoViewObj.viewType = m_currentXMLVideoViewObj.viewType;
											xmlVideoViewObj.imageID = m_currentXMLVideoViewObj.imageID;
											xmlVideoViewObj.name = m_currentXMLVideoViewObj.name;
											xmlVideoViewObj.shortForm = m_currentXMLVideoViewObj.shortForm;
											// m_componentCount goes up only together with an
											// append, so it tracks the items added through this
											// path.
											m_xmlVideoViewObj.Add(xmlVideoViewObj);
											m_componentCount++;
										}
									}
									break;
								}
						}
						break;

					case ObjectIndex.CUSTOM_IMAGE:
						switch (m_editMode)
						{
							case EditMode.Add:
								{
									m_currentCustomImageObj.locationX = itemLocation.X;
									m_currentCustomImageObj.locationY = itemLocation.Y;
									if (m_isNew)
									{
										if (CheckMaximumComponentsAchieve())
										{
											sensorObj = new SensorObj();
											sensorObj.locationX = itemLocation.X;
											sensorObj.locationY = itemLocation.Y;
											sensorObj.imageID = m_currentCustomImageObj.imageID;
											m_customImagesObj.Add(sensorObj);
											m_componentCount++;
										}
									}
									break;
								}
						}
						break;
				}
				this.siteMapPictureBox.Refresh();

			}
			catch (Exception ex)
			{
				AsyncLogWriter.logCatch(this, ex);
			}
		}
		/// <summary>
		/// An empty viewID does nothing; a null viewID is not equal to String.Empty, so it is still
		/// requested.
		/// </summary>
		public void SetAssociatedVideoViewID( string viewID)
		{
			if (viewID != String.Empty)
			{
				// The handler is attached before the request so it is in place when the reply
				// event is raised.
				m_siteMapManager.OnVideoViewNodeFileReceivedEvent += new SiteMapManager.VideoViewNodeFileReceivedEvent(m_siteMapManager_OnVideoViewNodeFileReceivedEvent);
				m_siteMapManager.RequestGroupVideoViewXMLFile(viewID);
			}
		}
		private void m_siteMapManager_OnVideoViewNodeFileReceivedEvent(object sender, VideoView vv, string id)
		{
			// Detaching at once makes each subscription handle exactly one reply.
			m_siteMapManager.OnVideoViewNodeFileReceivedEvent -= new SiteMapManager.VideoViewNodeFileReceivedEvent(m_siteMapManager_OnVideoViewNodeFileReceivedEvent);
			if (vv != null)
			{
				this.m_cameraObj.Clear();
				int i = 0;
				Point pnt = new Point(20 , 20);
				foreach (VideoPanel videpPanel in vv.VideoPanels.m_videoPanel)
				{
					string siteName = m_siteMapManager.ConvertSiteIDToSiteName( videpPanel.SiteID );
					// Panels with an unknown site or a negative camera index are skipped and take
					// no layout slot.
					if (siteName != String.Empty && videpPanel.CamIndex >= 0)
					{
						m_currentCameraObj = new XMLCameraObj();
						m_currentCameraObj.siteID = Convert.ToInt32( videpPanel.SiteID );
						// CamIndex is zero-based, so the stored camera ID is one higher; index 0
						// gives camera 1.
						m_currentCameraObj.cameraID = videpPanel.CamIndex + 1;
						m_currentCameraObj.locationX = pnt.X;
						m_currentCameraObj.locationY = pnt.Y;
						m_currentCameraObj.cameraName = m_siteMapManager.GetCameraName( videpPanel.SiteID, videpPanel.CamIndex + 1 );
						m_currentCameraObj.siteShortFont = GetSiteShortForm( m_currentCameraObj.siteID );
						i++;
						m_cameraObj.Add( m_currentCameraObj );

						pnt =  GetNextPosition( pnt, m_currentCameraObj.cameraName);
					}
				}
			}
		}
		/// <summary>
		/// Each step adds a 32-pixel gap plus the name's measured width. With an image 200 wide and
		/// a name 60 wide, (20,20) goes to (112,20). The next step from 112 would end at 204, so it
		/// wraps to (20,60).
		/// </summary>
		private Point GetNextPosition( Point startPoint , string cameraName)
		{
			startPoint.X +=  32;
			Graphics gfx =  Graphics.FromImage( this.siteMapPictureBox.Image);
			SizeF textSize = gfx.MeasureString(cameraName, this.Font);
			if (startPoint.X + textSize.Width> this.siteMapPictureBox.Image.Width)
			{
				startPoint.Y += 40;
				startPoint.X = 20;
			}
			else
			{
				startPoint.X += (int)textSize.Width;
			}
			return startPoint;
		}

		/// <summary>
		/// LINE and RECT get special treatment when dropped; only VIDEO_VIEW and CUSTOM_IMAGE are
		/// placed by the drop handler.
		/// </summary>
		public enum ObjectIndex
		{
			LINE,
			VIDEO_VIEW,
			CUSTOM_IMAGE,
			RECT,
			NONE,
			CAMERA,
			SENSOR,
			SWITCH,
			GLOBAL_SENSOR,
			GO_TO,
			PA,
			SPEAKER,
			TEXT,
			PRESET_POINT,
			GLOBAL_INDICATOR,
			TRANSMITTER,
			MOTION,
		}
		/// <summary>
		/// The colour set of lines, rectangles and text: each value is the index of its image in
		/// imageList_color and the index stored in the map's XML.
		/// </summary>
		public enum LineColor
		{
			BLACK,
			GREEN,
			YELLOW,
			BLUE,
			RED
		}
		/// <summary>
		/// A site placed on the map: its ID, the short form shown beside its parts ("S7"), and the
		/// free camera, switch, sensor and motion numbers left for it.
		/// </summary>
		public struct SiteShortForm
		{
			public int site_ID;
			public string shortForm;
			public System.Collections.ArrayList camIndexes;
			public System.Collections.ArrayList switchIndexes;
			public System.Collections.ArrayList sensorIndexes;
			public System.Collections.ArrayList motionIndexes;
		}
		/// <summary>
		/// The drop handler acts only in Add; every other mode leaves a drop as a repositioning of
		/// m_rectangle.
		/// </summary>
		enum EditMode
		{
			Add,
			AddComponentOut,
			Edit,
			Delete,
			StartRotation,
			RotateComponent,
			StopRotation
		}
	}
}
