/*
 * Lists site maps from a SiteMapManager in a grid, shows the selected map's name, site, view,
 * description and preview image, and opens dialogs to create, edit info, open in the editor,
 * delete, import/export or mark a map as default. On Load the site list is fetched. If it is
 * empty, the buttons are disabled and the form closes. Otherwise a timeout timer starts and the
 * map list is requested. The list arrives through OnSiteMapReceivedEvent, which rebuilds the
 * DataTable and m_siteMapObj and shows row 0. Preview images arrive through
 * OnPreviewPicReceivedEvent and are shown only when they belong to m_currentMap, which, with
 * previewPictureBox.Tag, records the selection that every action button reads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarraRex.Objects;
using System.Collections;
using CommonClass;
using IC;
using LangTranslationLib;
using MelveTix;
using ProjectGlobal;

namespace VV.SiteMapCtrl
{
    internal class SiteMapForm : Form
    {
        /// <summary>
        /// Maps are appended here by LoadMapIntoForm in the same order as their grid rows, so the
        /// received handler can pair grid row 0 with element 0.
        /// </summary>
        private ArrayList m_siteMapObj = new ArrayList();
        /// <summary>
        /// Folder prefix ending in a directory separator, passed to the editor and used for
        /// Empty.jpg; SetStartUpPath replaces it without adding a separator.
        /// </summary>
        private string PATH = "";
        /// <summary>
        /// The map that edit, delete and default act on; it starts as an empty object until a list
        /// arrives or a row is entered.
        /// </summary>
        private SiteMapObj m_currentMap = new SiteMapObj();
        /// <summary>
        /// Assigned only by SetSiteObj when at least one site exists, so it stays null before that;
        /// ConvertSiteIDToSiteName checks for null.
        /// </summary>
        private GarraRex.Objects.SiteObj[] m_siteObjList;
        /// <summary>
        /// Remembers the info dialog last opened so form_OnSiteMapEditorButtonClick can unsubscribe
        /// from it.
        /// </summary>
        private NewSiteMapForm m_newSiteMapForm;
        private DataTable mapDataTable;

        private String m_title = "siteMAP management";
        private ImageList m_videoViewImageList;
        private ImageList m_bigVideoViewImageList;
        private SiteMapManager m_siteMapManger;

        /// <summary>
        /// With the 1000 ms factor applied in the constructor this gives a 10000 ms timer interval.
        /// </summary>
        private const int DEFAULT_GET_SITE_MAP_LIST_TIME_OUT_TIME_IN_SECOND = 10;
        /// <summary>
        /// Number of automatic re-requests after the first timeout before the user is asked.
        /// </summary>
        private const int MAX_GET_SITE_MAP_TIME_OUT_RETRY_TIMES = 3;
        private System.Windows.Forms.Timer m_getSiteMapTimeOutTimer = new Timer();
        private int m_getSiteMapTimeOutRetryCount = 0;

        private IContainer components;
        private DataGridView dataGridView_map;
        private Button newBTN;
        private Button editBTN;
        private OpenFileDialog openFileDialog1;
        private PictureBox previewPictureBox;
        private Label label_pic;
        private Button editInfoBTN;
        private Button deleteBTN;
        private Button button_close;
        private Button defaultBTN;
        private Label label3;
        private Label selectedMapNameLbl;
        private Label label4;
        private Label associatedSiteLbl;
        private Label label6;
        private Label descriptionLbl;
        private ProgressBar loadDataProgressBar;
        private ToolTip toolTip;
        private Label label2;
        private Label videoViewLabel;

        /// <summary>
        /// article the name of the used columns of DataView
        /// </summary>
        public static class MapTable
        {
            /// <summary>
            /// Values are translated once here and passed through LangTranslator.Translate again
            /// wherever columns are created or read; both sides use the same call, so the names
            /// always match.
            /// </summary>
            public static String name = LangTranslator.Translate("Map name");
            public static String descrp = LangTranslator.Translate("Description");
            public static string type = LangTranslator.Translate("Type");
            public static String siteName = LangTranslator.Translate("Associated site");
            public static String videoViewName = LangTranslator.Translate("Associated view");//videoviewname
            /// <summary>
            /// The ID column is created first by ResetSiteMapObj, which lets grid code use column
            /// index 0 for the map ID.
            /// </summary>
            public static String mapID = "ID";
        }
       
        public SiteMapForm(VVInfoClient ic, SiteTreeViewManager siteTreeViewManager, ImageList videoViewImageList, ImageList bigVideoViewImageList)
        {
            m_siteMapManger = new SiteMapManager(ic, siteTreeViewManager);
            m_getSiteMapTimeOutTimer.Interval = DEFAULT_GET_SITE_MAP_LIST_TIME_OUT_TIME_IN_SECOND * 1000;
            m_getSiteMapTimeOutTimer.Tick += new System.EventHandler(m_getSiteMapTimeOutTimer_Tick);
            // Kept stopped so the timeout only runs once SetSiteObj or a retry starts a request.
            m_getSiteMapTimeOutTimer.Stop();
            // Controls must exist before ResetSiteMapObj, because it assigns
            // dataGridView_map.DataSource.
            InitializeComponent();
            ResetSiteMapObj();
            m_videoViewImageList = videoViewImageList;
            m_bigVideoViewImageList = bigVideoViewImageList;
            PATH = EnvironmentManager.GetCommonDocumentsPath();
            // The trailing separator lets file names be appended directly, as with PATH +
            // "Empty.jpg".
            PATH += Path.DirectorySeparatorChar;
            previewPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            m_title = LangTranslator.Translate(m_title);
            m_siteMapManger.OnPreviewPicReceivedEvent += m_ic_OnSiteMapPreviewFileEvent;
            m_siteMapManger.OnSiteMapReceivedEvent += m_ic_OnSiteMapReceivedEvent;
            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
        }

        /// <summary>
        /// Each timeout restarts the timer and re-sends the request. Example: the counter reaches
        /// 1, 2 and 3 on the first three timeouts, each causing a retry. On the fourth it is 4,
        /// greater than 3, so it resets to 0 and the user is asked. That is four requests and about
        /// 40 seconds before the prompt.
        /// </summary>
        private void m_getSiteMapTimeOutTimer_Tick(object sender, EventArgs e)
        {
            m_getSiteMapTimeOutTimer.Stop();

            m_getSiteMapTimeOutRetryCount++;
            if (m_getSiteMapTimeOutRetryCount <= MAX_GET_SITE_MAP_TIME_OUT_RETRY_TIMES)
            {
                m_getSiteMapTimeOutTimer.Start();
                m_siteMapManger.GetSiteMap();
            }
            else
            {
                m_getSiteMapTimeOutRetryCount = 0;
                // A Yes answer starts a new cycle with the counter already back at 0; No leaves
                // the list unloaded.
                if (MessageBox.Show(LangTranslator.Translate("Cannot load siteMAP list, do you want to reload it again now?"), LangTranslator.Translate("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    m_getSiteMapTimeOutTimer.Start();
                    m_siteMapManger.GetSiteMap();
                }
            }
        }

        public void SetStartUpPath(string path)
        {
            PATH = path;
        }

        /// <summary>
        /// Replies for any map other than m_currentMap are dropped. The IDs are compared as
        /// integers, so "07" and "7" match. The image is copied into a new Bitmap so the stream can
        /// be closed afterwards; an image made by Image.FromStream needs its stream kept open.
        /// </summary>
        private void m_ic_OnSiteMapPreviewFileEvent(object sender, string filename, string mapID)
        {
            if (mapID != string.Empty && Convert.ToInt32(mapID) == Convert.ToInt32(m_currentMap.mapID))
            {
                try
                {
                    if (filename != "")
                    {
                        FileStream stream = new FileStream(filename, FileMode.Open);
                        using (Image streamImage = Image.FromStream(stream))
                            previewPictureBox.Image = new Bitmap(streamImage);
                        stream.Close();
                    }
                }
                catch(Exception ex)
                {
                    AsyncLogWriter.logError(this, ex.ToString());
                }
                // Ends the marquee started when the preview was requested, even when the file name
                // was empty or loading failed.
                loadDataProgressBar.Style = ProgressBarStyle.Blocks;
            }
        }

        /// <summary>
        /// A reply ends the timeout cycle. The table and list are rebuilt from scratch, so repeated
        /// replies do not duplicate rows.
        /// </summary>
        private void m_ic_OnSiteMapReceivedEvent(object sender, SiteMapObj[] db)
        {
            m_getSiteMapTimeOutTimer.Stop();
            ResetSiteMapObj();
            foreach (SiteMapObj map in db)
            {
                LoadMapIntoForm(map);
            }
            // Hides the ID column, which is index 0 as built by ResetSiteMapObj.
            dataGridView_map.Columns[0].Visible = false;
            if (dataGridView_map.Rows.Count > 0)
            {
                // The first row becomes the selection. Its ID goes into previewPictureBox.Tag,
                // which makes the edit, info and default buttons usable.
                DataGridViewRow row = dataGridView_map.Rows[0];
                m_siteMapManger.RequestPreviewImage(row.Cells[LangTranslator.Translate(MapTable.mapID)].Value.ToString());
                previewPictureBox.Tag = row.Cells[LangTranslator.Translate(MapTable.mapID)].Value.ToString();
                m_currentMap = (SiteMapObj)m_siteMapObj[0];
                loadDataProgressBar.Style = ProgressBarStyle.Marquee;
                selectedMapNameLbl.Text = m_currentMap.name;
                associatedSiteLbl.Text = dataGridView_map.Rows[0].Cells[LangTranslator.Translate(MapTable.siteName)].Value.ToString();
                videoViewLabel.Text = dataGridView_map.Rows[0].Cells[LangTranslator.Translate(MapTable.videoViewName)].Value.ToString();
                descriptionLbl.Text = dataGridView_map.Rows[0].Cells[LangTranslator.Translate(MapTable.descrp)].Value.ToString();
            }
        }

        /// <summary>
        /// An empty site array disables every action button and closes the form once the warning is
        /// dismissed. Otherwise the sites are kept for name lookups and the timed map request
        /// starts.
        /// </summary>
        private void SetSiteObj(SiteObj[] siteobj)
        {
            if (siteobj.Length < 1)
            {
                newBTN.Enabled = false;
                editBTN.Enabled = false;
                deleteBTN.Enabled = false;
                defaultBTN.Enabled = false;
                editInfoBTN.Enabled = false;

                if (MessageBox.Show(LangTranslator.Translate("No site is in the system, you have to add at least one site to use siteMAP function"), LangTranslator.Translate("siteMAP"), MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    Close();
                }
            }
            else
            {
                m_siteObjList = siteobj;
                m_getSiteMapTimeOutTimer.Start();
                m_siteMapManger.GetSiteMap();
            }
        }

        /// <summary>
        /// A new DataTable is built rather than the old one cleared, so columns are recreated in a
        /// fixed order: ID, name, description, site, view, type.
        /// </summary>
        private void ResetSiteMapObj()
        {
            m_siteMapObj.Clear();
            mapDataTable = new DataTable();
            DataColumn column = new DataColumn(LangTranslator.Translate(MapTable.mapID));
            mapDataTable.Columns.Add(column);

            column = new DataColumn(LangTranslator.Translate(MapTable.name));
            mapDataTable.Columns.Add(column);

            column = new DataColumn(LangTranslator.Translate(MapTable.descrp));
            mapDataTable.Columns.Add(column);

            column = new DataColumn(LangTranslator.Translate(MapTable.siteName));
            mapDataTable.Columns.Add(column);

            column = new DataColumn(LangTranslator.Translate(MapTable.videoViewName));
            mapDataTable.Columns.Add(column);

            column = new DataColumn(LangTranslator.Translate(MapTable.type));
            mapDataTable.Columns.Add(column);

            dataGridView_map.DataSource = mapDataTable;
        }
        /// <summary>
        /// TO create new map
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_new_Click(object sender, EventArgs e)
        {
            // Opens the info dialog in create mode. SetSiteMapObjList receives both the site array
            // and the current map list.
            using (NewSiteMapForm newSiteMapForm = new NewSiteMapForm(m_siteMapManger))
            {
                newSiteMapForm.SetSiteMapObjList(m_siteObjList);
                newSiteMapForm.SetSiteMapObjList(m_siteMapObj);
                newSiteMapForm.SetVideoViewObjList(m_siteMapManger.GetGroupVideoViewList());
                newSiteMapForm.IsNewOrEdit(true);
                m_newSiteMapForm = newSiteMapForm;
                // Lets the dialog's editor button open the map editor for the map it holds.
                newSiteMapForm.OnSiteMapEditorButtonClick += new NewSiteMapForm.SiteMapEditorButtonClick(form_OnSiteMapEditorButtonClick);

                // OK logs the add operation and reloads the list so the new map appears.
                if (newSiteMapForm.ShowDialog() == DialogResult.OK)
                {
                    m_siteMapManger.m_ic.LogUserOperation(UserOperation.AddSiteMap);
                    LoadObjectButton_Click(this, null);
                }
            }
        }

        /// <summary>
        /// Removing a freshly built delegate works because delegates for the same method and target
        /// compare equal. Setting m_currentMap and the Tag lets button_Edit_Click pass its
        /// selection check. An empty list gets this map so the editor receives a non-empty array.
        /// </summary>
        private void form_OnSiteMapEditorButtonClick(object sender, EventArgs e, GarraRex.Objects.SiteMapObj siteMapObj)//Edit map button click.
        {
            m_newSiteMapForm.OnSiteMapEditorButtonClick -= new NewSiteMapForm.SiteMapEditorButtonClick(form_OnSiteMapEditorButtonClick);
            m_currentMap = siteMapObj;
            previewPictureBox.Tag = siteMapObj.mapID;
            if (m_siteMapObj.Count < 1)
            {
                m_siteMapObj.Add(siteMapObj);
            }
            button_Edit_Click(this, null);
        }
        /// <summary>
        /// to load map into the page
        /// </summary>
        /// <param name="map"></param>
        private void LoadMapIntoForm(SiteMapObj map)
        {
            try
            {
                mapDataTable.Rows.Add();
                DataRow row = mapDataTable.Rows[mapDataTable.Rows.Count - 1];

                row[LangTranslator.Translate(MapTable.name)] = map.name;
                // Only type 1 is labelled as the default map; every other type shows an empty
                // cell.
                row[LangTranslator.Translate(MapTable.type)] = ((map.type == 1) ? LangTranslator.Translate("Default map") : "");
                row[LangTranslator.Translate(MapTable.descrp)] = map.description;
                row[LangTranslator.Translate(MapTable.siteName)] = ConvertSiteIDToSiteName(map.siteID);
                row[LangTranslator.Translate(MapTable.mapID)] = map.mapID;//try not show it
                row[LangTranslator.Translate(MapTable.videoViewName)] = ConvertVideoViewIDToName(map.videoViewID, map.videoViewType);
                m_siteMapObj.Add(map);
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// The manager's method takes the type first and the ID second.
        /// </summary>
        private string ConvertVideoViewIDToName(string id, int videoViewType)
        {
            return m_siteMapManger.ConvertVideoViewIDToName(videoViewType, id);
        }

        /// <summary>
        /// Compares IDs numerically and returns an empty string when the site list is null, the ID
        /// is empty or no site matches.
        /// </summary>
        private string ConvertSiteIDToSiteName(string siteID)
        {
            if (m_siteObjList != null && siteID != string.Empty)
            {
                foreach (GarraRex.Objects.SiteObj obj in m_siteObjList)
                {
                    if (Convert.ToInt32(obj.SiteID) == Convert.ToInt32(siteID))
                    {
                        return obj.Name;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reloads the list without starting the timeout timer, so a lost reply here is not
        /// retried.
        /// </summary>
        private void LoadObjectButton_Click(object sender, EventArgs e)
        {
            ResetSiteMapObj();
            m_siteMapManger.GetSiteMap();
        }
        /// <summary>
        /// open map
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Edit_Click(object sender, EventArgs e)
        {
            if (previewPictureBox.Tag == null)
            {
                AutoHideMessageBox box = new AutoHideMessageBox(Location, Size, m_title, LangTranslator.Translate("Please select a map"), 5, false);
                box.Show();
                return;
            }
            if (m_siteObjList.Length < 1)
            {
                m_getSiteMapTimeOutTimer.Stop();
                using (AutoHideMessageBox box = new AutoHideMessageBox(Location, Size, m_title, LangTranslator.Translate("No site exists, Please edit siteMAP later!"), 5, true))
                {
                    box.ShowDialog();
                }
                return;
            }

            // Example: a map named "Lobby" with description "Floor 1" gives the title "Lobby(Floor
            // 1)".
            string formTitle = m_currentMap.name + "(" + m_currentMap.description + ")";
            using (var siteMapEditor = new SiteMapEditor(m_siteMapManger, m_videoViewImageList, m_bigVideoViewImageList))
            {
                siteMapEditor.SetSiteMapID(m_currentMap.mapID);
                siteMapEditor.SetSiteMapArray(m_siteMapObj);
                // "0" is treated as no associated view, so the editor gets no view ID in that
                // case.
                if (m_currentMap.videoViewID != "0")
                {
                    siteMapEditor.SetAssociatedVideoViewID(m_currentMap.videoViewID);
                }
                siteMapEditor.SetFormTitleText(formTitle);
                siteMapEditor.SetStartUpPath(PATH);

                // Only a positive site ID is passed to the editor as its default site.
                if (m_currentMap.siteID != string.Empty && Convert.ToInt32(m_currentMap.siteID) > 0)
                {
                    siteMapEditor.SetDefaultSiteName(string.Empty, Convert.ToInt32(m_currentMap.siteID));
                }

                siteMapEditor.ShowDialog();
                // Runs after the modal editor closes, so the preview shows any changes made there.
                m_siteMapManger.RequestPreviewImage(m_currentMap.mapID);
            }
        }

        /// <summary>
        /// Also wired to RowEnter, so keyboard moves as well as clicks change the selection. The
        /// row's hidden ID in column 0 is matched, trimmed, against the kept maps. The first match
        /// updates m_currentMap, the Tag, the labels and the preview request.
        /// </summary>
        private void dataGridView_map_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            string id = dataGridView_map.Rows[e.RowIndex].Cells[0].Value.ToString();

            foreach (GarraRex.Objects.SiteMapObj map in m_siteMapObj)
            {
                if (map.mapID.Trim().Equals(id.Trim()))
                {
                    m_currentMap = map;
                    m_siteMapManger.RequestPreviewImage(m_currentMap.mapID);
                    previewPictureBox.Tag = m_currentMap.mapID;
                    loadDataProgressBar.Style = ProgressBarStyle.Marquee;
                    selectedMapNameLbl.Text = m_currentMap.name;
                    associatedSiteLbl.Text = dataGridView_map.Rows[e.RowIndex].Cells[LangTranslator.Translate(MapTable.siteName)].Value.ToString();
                    videoViewLabel.Text = dataGridView_map.Rows[e.RowIndex].Cells[LangTranslator.Translate(MapTable.videoViewName)].Value.ToString();
                    descriptionLbl.Text = dataGridView_map.Rows[e.RowIndex].Cells[LangTranslator.Translate(MapTable.descrp)].Value.ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the site's ID for a trimmed exact name match, or "0" when none matches.
        /// </summary>
        private string ConvertSiteNameToSiteID(string name)
        {
            foreach (GarraRex.Objects.SiteObj obj in m_siteObjList)
            {
                if (obj.Name.Trim().Equals(name.Trim()))
                {
                    return obj.SiteID;
                }
            }
            return "0";
        }
        /// <summary>
        /// edit map data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_EditInfo_Click(object sender, EventArgs e)
        {
            if (previewPictureBox.Tag == null)
            {
                MessageBox.Show(LangTranslator.Translate("Please select a map"), LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (var newSiteMapForm = new NewSiteMapForm(m_siteMapManger))
            {
                newSiteMapForm.SetSiteMapObjList(m_siteObjList);
                newSiteMapForm.SetSiteMapObjList(m_siteMapObj);
                newSiteMapForm.SetVideoViewObjList(m_siteMapManger.GetGroupVideoViewList());
                newSiteMapForm.IsNewOrEdit(false);
                newSiteMapForm.SetSiteMapObj(m_currentMap);
                m_newSiteMapForm = newSiteMapForm;
                newSiteMapForm.OnSiteMapEditorButtonClick += new NewSiteMapForm.SiteMapEditorButtonClick(form_OnSiteMapEditorButtonClick);
                if (newSiteMapForm.ShowDialog() == DialogResult.OK)
                {
                    LoadObjectButton_Click(this, null);
                }
            }
        }

        /// <summary>
        /// Copies the file into a new Bitmap so the stream can be closed after loading.
        /// </summary>
        private void vvic_OnFileEvent(object sender, string filename)
        {
            FileStream stream = new FileStream(filename, FileMode.Open);
            using (Image streamImage = Image.FromStream(stream))
                previewPictureBox.Image = new Bitmap(streamImage);
            stream.Close();
        }

        private void AskForSave()
        {

        }

        /// <summary>
        /// Clears the preview and points the file dialog at Empty.jpg under PATH.
        /// </summary>
        private void button_blankPic_Click(object sender, EventArgs e)
        {
            previewPictureBox.Image = null;
            openFileDialog1.FileName = PATH + "Empty.jpg";
        }

        /// <summary>
        /// Handlers are detached before the manager is disposed so later events cannot call back
        /// into the closing form.
        /// </summary>
        private void SiteMapForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_getSiteMapTimeOutTimer.Tick -= new System.EventHandler(m_getSiteMapTimeOutTimer_Tick);
            m_siteMapManger.OnSiteMapReceivedEvent -= m_ic_OnSiteMapReceivedEvent;
            m_siteMapManger.OnPreviewPicReceivedEvent -= m_ic_OnSiteMapPreviewFileEvent;
            m_siteMapManger.Dispose();
        }
        /// <summary>
        /// delete map, 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Del_Click(object sender, EventArgs e)
        {
            // Acts only when the grid has a selected cell. It deletes m_currentMap and clears the
            // details, then re-requests the list. The received handler then rebuilds the grid.
            if (dataGridView_map.SelectedCells.Count > 0)
            {
                using (var messageBoxForm=new MessageBoxWithPictureForm(LangTranslator.Translate("Are you sure to delete this siteMAP") + " '" + selectedMapNameLbl.Text + "'?", m_title, Properties.Resources._1247132833_cross_48, previewPictureBox.Image))
                    if (messageBoxForm.ShowDialog() == DialogResult.OK)
                    {
                        m_siteMapManger.m_ic.DeleteSiteMap(m_currentMap.mapID);
                        // A positive site ID has its site record's map reference set to "-1" after
                        // the delete.
                        if (m_currentMap.siteID != string.Empty && Convert.ToInt32(m_currentMap.siteID) > 0)// If existing map of one site is deleted, the site.siteMapID will be invaild.
                        {
                            m_siteMapManger.m_ic.UpdateSiteMapIDinSiteTable(m_currentMap.siteID, "-1");
                        }
                        selectedMapNameLbl.Text = "";
                        descriptionLbl.Text = "";
                        previewPictureBox.Image = null;
                        associatedSiteLbl.Text = "";
                        videoViewLabel.Text = "";
                        m_siteMapManger.GetSiteMap();
                        m_siteMapManger.m_ic.LogUserOperation(UserOperation.DelSiteMap);
                    }
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Toggles the default flag. If the current map is the default, the user must confirm
        /// before its type is sent as 0. Otherwise the current map is sent as type 1 and every
        /// other listed map with type 1 is sent as 0, so at most one listed map stays default.
        /// </summary>
        private void button_default_Click(object sender, EventArgs e)
        {
            if (previewPictureBox.Tag == null)
            {
                AutoHideMessageBox box = new AutoHideMessageBox(Location, Size, m_title, LangTranslator.Translate("Please select a map!"), 5, false);
                box.Show();
                return;
            }
            if (m_currentMap.type == 1)//if current map is default map.
            {
                if (MessageBox.Show(LangTranslator.Translate("Would you like to cancel default map setting?"), m_title, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                m_currentMap.type = 0;
                m_siteMapManger.m_ic.UpdateSiteMapInfo(m_currentMap.mapID, m_currentMap.siteID, m_currentMap.videoViewID, m_currentMap.videoViewType, m_currentMap.type, m_currentMap.name, m_currentMap.description);
            }
            else 
            {
                // Example: maps A (type 1), B (type 0) and C (type 0) with B current. B is sent
                // with type 1, A with type 0, and C is not sent.
                foreach (SiteMapObj obj in m_siteMapObj)//update all status of map
                {
                    // Only mapID and type are copied into temp. Every other field sent is taken
                    // from obj.
                    SiteMapObj temp = new SiteMapObj();
                    temp.mapID = obj.mapID;
                    if (m_currentMap.mapID.Equals(obj.mapID))//set default map
                    {
                        temp.type = 1;
                        m_siteMapManger.m_ic.UpdateSiteMapInfo(temp.mapID, obj.siteID, obj.videoViewID, obj.videoViewType, temp.type, obj.name, obj.description);
                    }
                    else if (obj.type == 1)//return to common map
                    {
                        temp.type = 0;
                        m_siteMapManger.m_ic.UpdateSiteMapInfo(temp.mapID, obj.siteID, obj.videoViewID, obj.videoViewType, temp.type, obj.name, obj.description);
                    }
                }
            }
            // Reloads so the Type column shows the new default flags.
            LoadObjectButton_Click(this, null);
        }

        /// <summary>
        /// Double-clicking the grid opens the selected map in the editor.
        /// </summary>
        private void dataGridView_map_DoubleClick(object sender, EventArgs e)
        {
            button_Edit_Click(sender, e);
        }

        /// <summary>
        /// Forwards to the create-map handler.
        /// </summary>
        private void infoPicToolStripLabel_Click(object sender, EventArgs e)
        {
            button_new_Click(this, null);
        }

        /// <summary>
        /// Opens the import/export dialog and reloads the list only when it returns OK.
        /// </summary>
        private void importExport_button_Click(object sender, EventArgs e)
        {
            using (ImportExportSiteMap importExportSiteMap = new ImportExportSiteMap(m_siteMapManger.m_ic))
            {
                if (importExportSiteMap.ShowDialog() == DialogResult.OK)
                {
                    LoadObjectButton_Click(this, null);
                }
            }
        }

        private void SiteMapForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts the site fetch at Load, after the constructor has attached the manager's event
        /// handlers.
        /// </summary>
        private void SiteMapForm_Load(object sender, EventArgs e)
        {
            SetSiteObj(m_siteMapManger.GetSiteObj());
        }

        /// <summary>
        /// Shows the access rights dialog modally and disposes it afterwards.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            using (Access_Rights_Settings accessRight = new Access_Rights_Settings(m_siteMapManger.m_ic))
            {
                accessRight.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes components created by InitializeComponent, including the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. RowEnter on the grid goes to dataGridView_map_CellClick, and
        /// double-clicking the preview opens the editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SiteMapForm));
            dataGridView_map = new DataGridView();
            openFileDialog1 = new OpenFileDialog();
            label_pic = new Label();
            button_close = new Button();
            label3 = new Label();
            selectedMapNameLbl = new Label();
            label4 = new Label();
            associatedSiteLbl = new Label();
            label6 = new Label();
            descriptionLbl = new Label();
            loadDataProgressBar = new ProgressBar();
            toolTip = new ToolTip(components);
            label2 = new Label();
            videoViewLabel = new Label();
            previewPictureBox = new PictureBox();
            defaultBTN = new Button();
            editBTN = new Button();
            deleteBTN = new Button();
            newBTN = new Button();
            editInfoBTN = new Button();
            ((ISupportInitialize)dataGridView_map).BeginInit();
            ((ISupportInitialize)previewPictureBox).BeginInit();
            SuspendLayout();
            // 
            // dataGridView_map
            // 
            dataGridView_map.AllowUserToAddRows = false;
            dataGridView_map.AllowUserToDeleteRows = false;
            dataGridView_map.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView_map.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView_map.BackgroundColor = Color.White;
            dataGridView_map.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            dataGridView_map.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_map.Location = new Point(372, 64);
            dataGridView_map.Margin = new Padding(3, 4, 3, 4);
            dataGridView_map.MultiSelect = false;
            dataGridView_map.Name = "dataGridView_map";
            dataGridView_map.ReadOnly = true;
            dataGridView_map.RowTemplate.Height = 24;
            dataGridView_map.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_map.Size = new Size(494, 337);
            dataGridView_map.TabIndex = 6;
            dataGridView_map.RowEnter += new DataGridViewCellEventHandler(dataGridView_map_CellClick);
            dataGridView_map.DoubleClick += new EventHandler(dataGridView_map_DoubleClick);
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // label_pic
            // 
            label_pic.AutoSize = true;
            label_pic.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label_pic.ForeColor = Color.Black;
            label_pic.Location = new Point(23, 186);
            label_pic.Name = "label_pic";
            label_pic.Size = new Size(67, 16);
            label_pic.TabIndex = 20;
            label_pic.Text = "Preview:";
            // 
            // button_close
            // 
            button_close.Location = new Point(891, 656);
            button_close.Margin = new Padding(3, 4, 3, 4);
            button_close.Name = "button_close";
            button_close.Size = new Size(82, 36);
            button_close.TabIndex = 27;
            button_close.Text = "Close";
            button_close.UseVisualStyleBackColor = true;
            button_close.Click += new EventHandler(button_close_Click);
            // 
            // label3
            // 
            label3.AutoEllipsis = true;
            label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(23, 25);
            label3.Name = "label3";
            label3.Size = new Size(145, 20);
            label3.TabIndex = 34;
            label3.Text = "siteMAP name:";
            // 
            // selectedMapNameLbl
            // 
            selectedMapNameLbl.AutoSize = true;
            selectedMapNameLbl.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            selectedMapNameLbl.ForeColor = Color.Black;
            selectedMapNameLbl.Location = new Point(165, 25);
            selectedMapNameLbl.MaximumSize = new Size(205, 0);
            selectedMapNameLbl.Name = "selectedMapNameLbl";
            selectedMapNameLbl.Size = new Size(12, 16);
            selectedMapNameLbl.TabIndex = 35;
            selectedMapNameLbl.Text = "-";
            // 
            // label4
            // 
            label4.AutoEllipsis = true;
            label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(23, 64);
            label4.Name = "label4";
            label4.Size = new Size(145, 20);
            label4.TabIndex = 41;
            label4.Text = "Associated site:";
            // 
            // associatedSiteLbl
            // 
            associatedSiteLbl.AutoSize = true;
            associatedSiteLbl.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            associatedSiteLbl.ForeColor = Color.Black;
            associatedSiteLbl.Location = new Point(165, 64);
            associatedSiteLbl.MaximumSize = new Size(205, 0);
            associatedSiteLbl.Name = "associatedSiteLbl";
            associatedSiteLbl.Size = new Size(12, 16);
            associatedSiteLbl.TabIndex = 42;
            associatedSiteLbl.Text = "-";
            // 
            // label6
            // 
            label6.AutoEllipsis = true;
            label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(24, 142);
            label6.Name = "label6";
            label6.Size = new Size(145, 20);
            label6.TabIndex = 43;
            label6.Text = "Description:";
            // 
            // descriptionLbl
            // 
            descriptionLbl.AutoSize = true;
            descriptionLbl.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            descriptionLbl.ForeColor = Color.Black;
            descriptionLbl.Location = new Point(165, 142);
            descriptionLbl.MaximumSize = new Size(205, 0);
            descriptionLbl.Name = "descriptionLbl";
            descriptionLbl.Size = new Size(12, 16);
            descriptionLbl.TabIndex = 44;
            descriptionLbl.Text = "-";
            // 
            // loadDataProgressBar
            // 
            loadDataProgressBar.Location = new Point(26, 387);
            loadDataProgressBar.Name = "loadDataProgressBar";
            loadDataProgressBar.Size = new Size(320, 14);
            loadDataProgressBar.TabIndex = 7;
            // 
            // label2
            // 
            label2.AutoEllipsis = true;
            label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(23, 103);
            label2.Name = "label2";
            label2.Size = new Size(145, 20);
            label2.TabIndex = 48;
            label2.Text = "Associated view:";
            // 
            // videoViewLabel
            // 
            videoViewLabel.AutoSize = true;
            videoViewLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            videoViewLabel.ForeColor = Color.Black;
            videoViewLabel.Location = new Point(165, 103);
            videoViewLabel.MaximumSize = new Size(205, 0);
            videoViewLabel.Name = "videoViewLabel";
            videoViewLabel.Size = new Size(12, 16);
            videoViewLabel.TabIndex = 49;
            videoViewLabel.Text = "-";
            // 
            // previewPictureBox
            // 
            previewPictureBox.BackColor = Color.White;
            previewPictureBox.BorderStyle = BorderStyle.Fixed3D;
            previewPictureBox.Cursor = Cursors.Hand;
            previewPictureBox.Location = new Point(26, 207);
            previewPictureBox.Margin = new Padding(3, 4, 3, 4);
            previewPictureBox.Name = "previewPictureBox";
            previewPictureBox.Size = new Size(320, 180);
            previewPictureBox.TabIndex = 22;
            previewPictureBox.TabStop = false;
            previewPictureBox.DoubleClick += new EventHandler(button_Edit_Click);
            // 
            // defaultBTN
            // 
            defaultBTN.BackgroundImage = (Image)resources.GetObject("defaultBTN.BackgroundImage");
            defaultBTN.BackgroundImageLayout = ImageLayout.Stretch;
            defaultBTN.Cursor = Cursors.Default;
            defaultBTN.FlatAppearance.BorderSize = 0;
            defaultBTN.FlatAppearance.MouseDownBackColor = Color.Yellow;
            defaultBTN.FlatAppearance.MouseOverBackColor = SystemColors.Info;
            defaultBTN.Location = new Point(540, 7);
            defaultBTN.Margin = new Padding(3, 4, 3, 4);
            defaultBTN.Name = "defaultBTN";
            defaultBTN.Size = new Size(50, 50);
            defaultBTN.TabIndex = 4;
            defaultBTN.UseVisualStyleBackColor = true;
            defaultBTN.Click += new EventHandler(button_default_Click);
            // 
            // editBTN
            // 
            editBTN.BackgroundImage = Properties.Resources.map_edit_40x40;
            editBTN.BackgroundImageLayout = ImageLayout.Zoom;
            editBTN.Cursor = Cursors.Default;
            editBTN.FlatAppearance.BorderSize = 0;
            editBTN.FlatAppearance.MouseDownBackColor = Color.Yellow;
            editBTN.FlatAppearance.MouseOverBackColor = SystemColors.Info;
            editBTN.Location = new Point(484, 7);
            editBTN.Margin = new Padding(3, 4, 3, 4);
            editBTN.Name = "editBTN";
            editBTN.Size = new Size(50, 50);
            editBTN.TabIndex = 2;
            editBTN.UseVisualStyleBackColor = true;
            editBTN.Click += new EventHandler(button_Edit_Click);
            // 
            // deleteBTN
            // 
            deleteBTN.BackgroundImage = Properties.Resources._1245750749_mail_delete;
            deleteBTN.BackgroundImageLayout = ImageLayout.Stretch;
            deleteBTN.Cursor = Cursors.Default;
            deleteBTN.FlatAppearance.BorderSize = 0;
            deleteBTN.FlatAppearance.MouseDownBackColor = Color.Yellow;
            deleteBTN.FlatAppearance.MouseOverBackColor = SystemColors.Info;
            deleteBTN.Location = new Point(596, 7);
            deleteBTN.Margin = new Padding(3, 4, 3, 4);
            deleteBTN.Name = "deleteBTN";
            deleteBTN.Size = new Size(50, 50);
            deleteBTN.TabIndex = 1;
            deleteBTN.UseVisualStyleBackColor = true;
            deleteBTN.Click += new EventHandler(button_Del_Click);
            // 
            // newBTN
            // 
            newBTN.BackgroundImageLayout = ImageLayout.Stretch;
            newBTN.Cursor = Cursors.Default;
            newBTN.FlatAppearance.BorderSize = 0;
            newBTN.FlatAppearance.MouseDownBackColor = Color.Yellow;
            newBTN.FlatAppearance.MouseOverBackColor = SystemColors.Info;
            newBTN.Image = (Image)resources.GetObject("newBTN.Image");
            newBTN.Location = new Point(372, 7);
            newBTN.Margin = new Padding(3, 4, 3, 4);
            newBTN.Name = "newBTN";
            newBTN.Size = new Size(50, 50);
            newBTN.TabIndex = 0;
            newBTN.UseVisualStyleBackColor = true;
            newBTN.Click += new EventHandler(button_new_Click);
            // 
            // editInfoBTN
            // 
            editInfoBTN.BackgroundImage = Properties.Resources.info_40x40;
            editInfoBTN.BackgroundImageLayout = ImageLayout.Center;
            editInfoBTN.Cursor = Cursors.Default;
            editInfoBTN.FlatAppearance.BorderSize = 0;
            editInfoBTN.FlatAppearance.MouseDownBackColor = Color.Yellow;
            editInfoBTN.FlatAppearance.MouseOverBackColor = SystemColors.Info;
            editInfoBTN.Location = new Point(428, 7);
            editInfoBTN.Margin = new Padding(3, 4, 3, 4);
            editInfoBTN.Name = "editInfoBTN";
            editInfoBTN.Size = new Size(50, 50);
            editInfoBTN.TabIndex = 3;
            editInfoBTN.UseVisualStyleBackColor = true;
            editInfoBTN.Click += new EventHandler(button_EditInfo_Click);
            // 
            // SiteMapForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(878, 409);
            Controls.Add(videoViewLabel);
            Controls.Add(label2);
            Controls.Add(loadDataProgressBar);
            Controls.Add(descriptionLbl);
            Controls.Add(label6);
            Controls.Add(associatedSiteLbl);
            Controls.Add(label4);
            Controls.Add(selectedMapNameLbl);
            Controls.Add(label3);
            Controls.Add(previewPictureBox);
            Controls.Add(defaultBTN);
            Controls.Add(label_pic);
            Controls.Add(editBTN);
            Controls.Add(deleteBTN);
            Controls.Add(newBTN);
            Controls.Add(dataGridView_map);
            Controls.Add(editInfoBTN);
            Controls.Add(button_close);
            Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            HelpButton = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MinimizeBox = false;
            Name = "SiteMapForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "siteMAP management";
            Load += new EventHandler(SiteMapForm_Load);
            Shown += new EventHandler(SiteMapForm_Shown);
            FormClosing += new FormClosingEventHandler(SiteMapForm_FormClosing);
            ((ISupportInitialize)dataGridView_map).EndInit();
            ((ISupportInitialize)previewPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
