/*
 * Provides a Windows Forms editor for laying out a site map, where cameras, sensors, switches,
 * lines, rectangles, text and other components are placed on a picture box and tracked in one
 * ArrayList per component type. The constructor builds the designer controls, clears the component
 * lists and wires mouse and paint handlers on the picture box. It also subscribes to the
 * SiteMapManager events that deliver the background picture, the map data file and custom image
 * data. Property dialogs are kept as single shared instances: their close and delete callbacks
 * write values back to, or remove, the current component of the active type and adjust
 * m_componentCount.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CommonClass;
using System.Collections.Generic;
using VideoViewXml;
using RenroVex;
using System.Security.Cryptography;
using FenriNia;
using LanreTia;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// Summary description for SiteMapEditor.
    /// </summary>
    public partial class SiteMapEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Size limits for a user-supplied custom image: 320 by 240 pixels and 100 KB.
        /// </summary>
        const int MAX_CUSTOM_IMG_WIDTH = 320;
        const int MAX_CUSTOM_IMG_HEIGHT = 240;
        const int MAX_CUSTOM_IMG_SIZE_IN_KB = 100;
        /// <summary>
        /// Upper bound on the total number of placed components, checked against m_componentCount.
        /// </summary>
        const int MAX_COMPONENTS_NO = 100;
        const int SENSOR_TYPE = 5;
        const string SEPERATOR_CHAR = "-";
        /// <summary>
        /// Kept as the English text and replaced with its translation in the constructor, so code
        /// that runs later sees the translated string.
        /// </summary>
        string m_title = "siteMAP editor";
        /// <summary>
        /// Also translated in the constructor and used as the text shown when the component limit
        /// is reached.
        /// </summary>
        string m_componentFull = "Maximum components number is achieved!";
        bool m_isRequest = true;
        /// <summary>
        /// Instance fields rather than constants because the camera and sensor limits are read from
        /// Global when the form is built.
        /// </summary>
        int MAX_CAM_NO = Global.MAX_NUM_OF_CAMERA;
        int MAX_SWITCH_NO = 16;
        int MAX_SENSOR_NO = Global.MAX_NUM_OF_SENSOR;
        XMLCameraObj m_CameraName = new XMLCameraObj();
        private int m_siteMapID;
        private string m_replaceFileName = string.Empty;
        /// <summary>
        /// Each component type has its own list, and m_componentCount is meant to equal their
        /// combined size. The delete handlers and ResetSiteMapEditor keep the lists and the counter
        /// in step.
        /// </summary>
        private ArrayList m_SiteMapArray = new ArrayList();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox siteMapPictureBox;
        private System.Windows.Forms.ImageList imageList_Camera;
        private System.Windows.Forms.ImageList imageList_motion;
        /// <summary>
        /// Filled in by the constructor with a temp folder under the common documents path, always
        /// ending in a directory separator so file names can be appended directly.
        /// </summary>
        string WORKING_DIRECTOR = "";
        const string GROUP_VIEW = "Group Video View";
        const string MY_VIEW = "My Video View";
        private System.Windows.Forms.ToolStripButton lineToolStripButton;
        private System.Windows.Forms.ToolStripButton cameraToolStripButton;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton siteIndicatorToolStripButton;
        private System.Windows.Forms.ToolStripButton linkToolStripButton;
        private System.Windows.Forms.ToolStripButton sensorToolStripButton;
        private System.Windows.Forms.ToolStripButton switchToolStripButton;
        private System.Windows.Forms.ToolStripButton pAToolStripButton;
        private System.Windows.Forms.ToolStripButton RecToolStripButton;
        private System.Windows.Forms.ToolStripButton speakerToolStripButton;
        private System.Windows.Forms.ImageList imageList_Sensor;
        private System.Windows.Forms.ImageList imageList_Switch;
        private System.Windows.Forms.ImageList imageList_Audio;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton closeToolStripButton;
        private System.Windows.Forms.ImageList imageList_color;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_component;
        private System.Windows.Forms.ImageList imageList_others;
        private System.Windows.Forms.ImageList imageList_width1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton resetToolStripButton;
        private System.Windows.Forms.ToolStripButton replaceToolStripButton;
        private System.Windows.Forms.ToolStripButton selectSiteToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem deleteComp_toolStripMenuItem;
        private System.Windows.Forms.ImageList imageList_presetP;
        private ArrayList m_cameraObj = new ArrayList();
        private ArrayList m_rectObj = new ArrayList();
        private ArrayList m_sensorObj = new ArrayList();
        private ArrayList m_switchObj = new ArrayList();
        private ArrayList m_globalSensorObj = new ArrayList();
        private ArrayList m_goToObj = new ArrayList();
        private ArrayList m_textObj = new ArrayList();
        private ArrayList m_audioObj = new ArrayList();
        private ArrayList m_lineObj = new ArrayList();
        private ArrayList m_presetObj = new ArrayList();
        private ArrayList m_siteIDList = new ArrayList();
        private ArrayList m_siteShortFormList = new ArrayList();
        private ArrayList m_siteNameList = new ArrayList();
        /// <summary>
        /// Each m_current field refers to the component whose property dialog is open. Close and
        /// delete callbacks act on these fields rather than on a parameter, so they must point at
        /// the edited object before its dialog is shown.
        /// </summary>
        private XMLCameraObj m_currentCameraObj = new XMLCameraObj();
        private LineObj m_currentRect = new LineObj();
        private LineObj m_currentLine = new LineObj();
        private SwitchObj m_currentSwitchObj = new SwitchObj();
        private SensorObj m_currentSensorObj = new SensorObj();
        private AudioObj m_currentAudioObj = new AudioObj();
        private GoToObj m_currentGoToObj = new GoToObj();
        private System.Windows.Forms.Label m_currentText = new System.Windows.Forms.Label();
        private TextObj m_currentTextObj = new TextObj();
        private SensorObj m_currentGlobalS = new SensorObj(); //global sensor
        private PresetPointObj m_currentPresetP = new PresetPointObj();
        private AutoHideMessageBox m_componentFullMessageBox;

        private ToolStrip toolStrip_main;
        private ToolStrip toolStrip_type1;
        private ToolStrip systemToolStrip;
        private ToolStripButton textToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton presetToolStripButton;
        private Panel panel_pic;
        private Panel menuPanel;
        private ToolStripButton editModeToolStripButton;
        private ToolStripButton deleteModeToolStripButton;
        private ToolStripDropDownButton colorToolStripSplitButton;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ImageList imageList_width;
        private ImageList imageList_brush;
        private ImageList imageList_lineStyle;
        /// <summary>
        /// Number of components currently placed. Each removal decrements it and ResetSiteMapEditor
        /// sets it back to 0.
        /// </summary>
        private int m_componentCount;
        private bool m_isMouseDown;
        private bool m_isNew;
        private Point m_MouseEndPoint = new Point();
        private Point m_MouseIniPoion = new Point();
        /// <summary>
        /// Type of component being added or edited. The shared line properties dialog relies on it
        /// to decide whether the line or the rectangle receives the new settings.
        /// </summary>
        private SiteMapEditor.ObjectIndex m_componentType;
        private Point m_adjustPoint = new Point();
        private Point m_objectSize = new Point();
        private int m_nameSpace = 15;
        private SiteMapEditor.EditMode m_editMode;
        private int m_siteID = 1;
        /// <summary>
        /// Property forms are created once with the editor and reused for every component of their
        /// type, so their event handlers are attached and detached around each edit.
        /// </summary>
        private cameraProperties m_camPropertyForm = new cameraProperties(null);
        private SwitchProperties m_switchPropertyForm = new SwitchProperties();
        private SensorProperties m_sensorPropertyForm = new SensorProperties();
        private GlobalSensorProperties m_globalSPropertyForm = new GlobalSensorProperties();
        private AudioProperties m_audioPropertyform = new AudioProperties();
        private LinkProperties m_linkPropertyForm = new LinkProperties();
        private PresetPointProperties m_presetPropertyForm = new PresetPointProperties();
        private ShowAllSite m_showSiteForm = new ShowAllSite();
        private TextProperties m_textPropertiesForm = new TextProperties();
        private LineProperties m_linePropertiesForm = new LineProperties();
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;

        private SiteMapEditor.LineColor m_colorIndex;
        private System.Collections.ArrayList toolStrip_Type1Collections = new System.Collections.ArrayList();
        private System.Collections.ArrayList toolStrip_Type2Collections = new System.Collections.ArrayList();
        private System.Collections.ArrayList toolstrip_type3Collections = new System.Collections.ArrayList();
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton componentTableToolStripButton;
        private ComponentTableForm m_componentTableForm;
        private System.Drawing.Color m_color = Color.Black;
        private int m_width = 1;
        private bool m_isRightClick;
        private Rectangle m_rectangle = new Rectangle();
        private Color m_nameColor = Color.Black;
        /// <summary>
        /// Created once in the constructor from the picture box, so it is tied to that control for
        /// the life of the editor.
        /// </summary>
        private System.Drawing.Graphics m_graphics;
        private SiteMapManager m_siteMapManager;
        private ImageList imageList_smallCam;
        private ImageList imageList_smallSensor;
        private ToolStripButton globalIndicatorToolStripButton;
        private ToolStripButton videoServerToolStripButton;
        private ImageList imageList_globalIndicator;
        private ArrayList m_globalIndicatorObj = new ArrayList();
        private ImageList imageList_transmitterLabel;
        private TransmitterLabelProperties m_txLabelPropertiesForm = new TransmitterLabelProperties();
        private SensorObj m_currentGlobalIndicatorObj = new SensorObj();
        private ArrayList m_transmitterObj = new ArrayList();
        private SensorObj m_currentTransmitterObj = new SensorObj();
        private SensorObj m_currentMotionObj = new SensorObj();
        private ToolStripButton motionToolStripButton;
        private ArrayList m_motionObj = new ArrayList();
        private GlobalIndicatorProperties m_globalIndicatorPropertiesForm = new GlobalIndicatorProperties();
        private ToolStripButton deleteComp_toolStripButton;
        private ImageList imageList_smallTxLabel;
        private ToolStripButton videoViewToolStripButton;
        private ImageList imageList_videoView;
        private ImageList m_videoViewImageList;
        private GroupBox videoViewGroupBox;
        private TreeView videoViewTreeView;
        private ImageList videoViewImageList;
        private ImageList m_bigVideoViewImageList;
        private ArrayList m_xmlVideoViewObj = new ArrayList();

        private XMLVideoViewObj m_currentXMLVideoViewObj = new XMLVideoViewObj();
        private XMLVideoViewProperties m_videoViewPropertiesForm;
        private ToolStripButton customImageToolStripButton;
        private OpenFileDialog openFileDialogCustomImage;
        private GroupBox groupBoxCustomImages;
        private Panel panelCustomImages;
        private ToolTip toolTipMain;
        private FlowLayoutPanel flowLayoutPanelCustomImage;
        private ArrayList m_customImagesObj = new ArrayList();
        private SensorObj m_currentCustomImageObj = new SensorObj();
        /// <summary>
        /// -1 means no custom image has been chosen yet.
        /// </summary>
        private int m_lastCustomImageIndex = -1;
        /// <summary>
        /// Fixed array of five custom image slots.
        /// </summary>
        private Image[] m_customImageList = new Image[5];

        public SiteMapEditor(SiteMapManager manager, ImageList videoViewImageList, ImageList bigVideoViewImageList)
        {
            // Must run first, because every following line uses controls that the designer code
            // creates, including the Refresh inside ResetSiteMapEditor.
            InitializeComponent();

            m_siteMapManager = manager;
            // Replaces the designer's image list with the large video view images supplied by the
            // caller.
            this.imageList_videoView = bigVideoViewImageList;

            m_bigVideoViewImageList = bigVideoViewImageList;
            m_videoViewImageList = videoViewImageList;

            // Double buffering paints into an off-screen buffer first, which reduces flicker when
            // components are redrawn while dragging.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); //reduce graphic blinking
            ResetSiteMapEditor();

            // "temp\\" is five characters, so Substring(0, 4) yields "temp". The result is the
            // common documents path, a fixed application folder, then temp, each joined by the
            // platform separator.
            WORKING_DIRECTOR = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "temp\\".Substring(0, 4);
            WORKING_DIRECTOR += Path.DirectorySeparatorChar;


            videoViewGroupBox.Visible = false;
            videoViewTreeView.ImageList = videoViewImageList;
            // The node image is set to the index equal to the number of view styles, which is the
            // entry placed just after the view style images in the supplied list.
            videoViewTreeView.SelectedImageIndex = VideoViewCollections.GetNumOfViewStyles();
            videoViewTreeView.ImageIndex = VideoViewCollections.GetNumOfViewStyles();

            // Orders the tree nodes with the shared site tree sorter so that they follow the same
            // order as other site trees.
            videoViewTreeView.TreeViewNodeSorter = new CommonClass.SiteTreeViewManager.NodeSorter();

            siteMapPictureBox.AllowDrop = true;
            siteMapPictureBox.BorderStyle = BorderStyle.FixedSingle;


            // Mouse down, move and up together carry a drag on the map: the start point, live
            // updates and the final placement. Paint redraws the stored components.
            this.siteMapPictureBox.MouseDown += new MouseEventHandler(this.siteMapPictureBox_MouseDown);
            this.siteMapPictureBox.MouseMove += new MouseEventHandler(this.siteMapPictureBox_MouseMove);
            this.siteMapPictureBox.MouseUp += new MouseEventHandler(this.siteMapPictureBox_MouseUp);
            this.siteMapPictureBox.Paint += new PaintEventHandler(siteMapPictureBox_Paint);

            m_graphics = siteMapPictureBox.CreateGraphics();

            // Starts the secondary tool strip empty.
            toolStrip_type1.Items.Clear();

            m_showSiteForm.OnSelectSiteEvent += new ShowAllSite.SelectSiteEvent(m_showSiteForm_OnSelectSiteEvent);

            m_title = LangTranslationLib.LangTranslator.Translate(m_title);
            m_componentFull = LangTranslationLib.LangTranslator.Translate(m_componentFull);

            // Loads the site, customer and NXR lists from the manager before its file events are
            // subscribed.
            SetSiteIDList(m_siteMapManager.GetSiteObj(), m_siteMapManager.GetCustoemrIDList(), m_siteMapManager.GetCustoemrNameList(), m_siteMapManager.GetNXRList());
            // These handlers receive the background picture, the site map data file and custom
            // image data as the manager delivers them.
            m_siteMapManager.OnBackgroundPicReceivedEvent += new SiteMapManager.BackgroundPicReceivedEvent(m_ic_OnFileEvent);
            m_siteMapManager.OnDataFileReceivedEvent += new SiteMapManager.DataFileReceivedEvent(m_ic_OnSiteMapDataFileEvent);
            m_siteMapManager.OnSiteMapCustomImageDataFileEvent += new SiteMapManager.SiteMapCustomImageDataFileEvent(m_siteMapManager_OnSiteMapCustomImageDataFileEvent);

            // Runs after InitializeComponent so the control and menu texts already exist when they
            // are replaced with translations.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
            LangTranslationLib.LangTranslator.TranslateContextMenuStrip(contextMenuStrip_component);

        }

        /// <summary>
        /// Receives the settings from the shared line properties dialog. They go to the current
        /// line or the current rectangle depending on m_componentType; for any other type nothing
        /// is stored. The matching delete handler and this close handler are then detached from the
        /// shared form, and the common close handling runs.
        /// </summary>
        private void m_linePropertiesForm_OnLinePropertiesFormCloseEvent(object sender, int colorIndex, int width, int style)
        {

            if (m_componentType == SiteMapEditor.ObjectIndex.LINE)
            {
                m_currentLine.color = colorIndex;
                m_currentLine.Width = width;
                m_currentLine.style = style;
                // Only the line delete handler is detached in this branch, because the rectangle
                // one is detached in the other branch.
                m_linePropertiesForm.OnLineDeleteEvent -= m_linePropertiesForm_OnLineDeleteEvent;
            }
            else if (m_componentType == SiteMapEditor.ObjectIndex.RECT)
            {
                m_currentRect.color = colorIndex;
                m_currentRect.Width = width;
                m_currentRect.style = style;
                m_linePropertiesForm.OnRectangeDeleteEvent -= m_linePropertiesForm_OnRectangeDeleteEvent;
            }

            // Detached for either type, because the same close handler is attached for lines and
            // rectangles.
            m_linePropertiesForm.OnLinePropertiesFormCloseEvent -= m_linePropertiesForm_OnLinePropertiesFormCloseEvent;
            PropertiesFormClosed();

        }

        /// <summary>
        /// Removes the current rectangle after its dialog reports a delete. The Contains check
        /// means the counter is decremented only when the rectangle was really in the list, so a
        /// delete for an unplaced rectangle leaves the count unchanged.
        /// </summary>
        private void m_linePropertiesForm_OnRectangeDeleteEvent(object sender)
        {
            if (m_rectObj.Contains(m_currentRect))
            {
                m_rectObj.Remove(m_currentRect);
                m_componentCount--;
            }


            PropertiesFormClosed();
        }


        /// <summary>
        /// Same pattern for lines: the list entry and m_componentCount are only changed when the
        /// current line is present.
        /// </summary>
        private void m_linePropertiesForm_OnLineDeleteEvent(object sender)
        {
            if (m_lineObj.Contains(m_currentLine))
            {
                m_lineObj.Remove(m_currentLine);
                m_componentCount--;
            }


            PropertiesFormClosed();
        }


        /// <summary>
        /// Runs when the text dialog closes. In add mode the active type goes back to TEXT so the
        /// user can keep placing text. The first label left with empty text is then discarded, and
        /// the text handlers are detached from the shared dialog.
        /// </summary>
        private void m_textPropertiesForm_OnTextPropertiesFormCloseEvent(object sender)
        {
            try
            {
                PropertiesFormClosed();
                if (m_editMode == EditMode.Add)
                {
                    m_componentType = ObjectIndex.TEXT;
                }
                if (this.m_textObj.Count > 0)
                {
                    // Iterates the list as Labels, so it assumes every entry in m_textObj is a
                    // Label.
                    foreach (System.Windows.Forms.Label lbl in m_textObj)
                    {
                        if (lbl.Text == string.Empty)
                        {
                            m_textObj.Remove(lbl);
                            m_componentCount--;
                            // The break ends the loop right after Remove. Moving on with the
                            // enumerator of a modified ArrayList would throw, and at most one
                            // empty label is dropped per close.
                            break;
                        }
                    }
                }

                // Removing with a new delegate built from the same method matches the handler
                // added earlier, so these lines detach it.
                m_textPropertiesForm.OnTextDeleteEvent -= new TextProperties.TextDeleteEvent(m_textPropertiesForm_OnTextDeleteEvent);
                m_textPropertiesForm.OnTextPropertiesFormCloseEvent -= new TextProperties.TextPropertiesFormCloseEvent(m_textPropertiesForm_OnTextPropertiesFormCloseEvent);
            }
            catch (Exception ex)
            {
                // Any exception during the close handling is logged and not rethrown, so the form
                // stays open.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Removes the current text label and lowers the counter, then runs the common close
        /// handling. Unlike the line and rectangle handlers, the counter is lowered without
        /// checking that the label was in the list.
        /// </summary>
        private void m_textPropertiesForm_OnTextDeleteEvent(object sender)
        {
            m_textObj.Remove(m_currentText);
            m_componentCount--;

            PropertiesFormClosed();
        }

        /// <summary>
        /// A site picked in the site list dialog becomes the default site, passed with an empty
        /// name.
        /// </summary>
        private void m_showSiteForm_OnSelectSiteEvent(object sender, int siteID)
        {
            SetDefaultSiteName("", siteID);
        }

        /// <summary>
        /// Clears the map by giving each component list a new instance rather than clearing the
        /// existing one. Any other holder of an old list keeps the old contents. The component
        /// counter goes to zero, matching the empty lists.
        /// </summary>
        private void ResetSiteMapEditor()
        {
            m_cameraObj = new ArrayList();
            m_sensorObj = new ArrayList();
            m_switchObj = new ArrayList();
            m_rectObj = new ArrayList();
            m_globalSensorObj = new ArrayList();
            m_goToObj = new ArrayList();
            m_textObj = new ArrayList();
            m_audioObj = new ArrayList();
            m_lineObj = new ArrayList();
            m_siteShortFormList = new ArrayList();
            m_presetObj = new ArrayList();
            m_motionObj = new ArrayList();
            m_transmitterObj = new ArrayList();
            m_globalIndicatorObj = new ArrayList();
            m_xmlVideoViewObj = new ArrayList();

            m_siteShortFormList.Clear();

            m_componentCount = 0;
            // Refresh invalidates the picture box and repaints it at once through the Paint
            // handler, so the cleared components disappear immediately.
            siteMapPictureBox.Refresh();
        }

    }
}
