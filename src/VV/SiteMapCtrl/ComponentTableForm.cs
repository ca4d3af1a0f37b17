/*
 * Shows every component placed on a site map as a two-level tree and lets the user delete one
 * component or a whole category from it. The caller passes in its own ArrayLists through the
 * setters and the starting total through SetComponentCount, then calls
 * UpdateTreeViewComponentsList to build the tree. Each category becomes a root node tagged with
 * its ObjectIndex, and each item becomes a child tagged with its position in the backing list. A
 * right click selects a node and opens the Delete menu. That menu's handler removes items from the
 * shared lists, lowers the running count, raises the delete events and rebuilds the tree. A user
 * close only hides the form, so one instance is reused.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;
using static VV.SiteMapCtrl.SiteMapEditor;
using MelveTix;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// Holds references to the caller's component lists rather than copies, so every Clear,
    /// RemoveAt and AddRange done here changes the data the caller keeps. The tree is only a view
    /// rebuilt from those lists.
    /// </summary>
    public class ComponentTableForm : Form
    {
        // Delegates
        public delegate void ComponentTableDeleteEvent(object sender, int componentCount);
        /// <summary>
        /// Arguments for a single-item delete. Cameras, sensors, switches and motion items pass
        /// their own siteID and ID. Video views pass 0 for both, and imported images pass the list
        /// index in both slots.
        /// </summary>
        public delegate void ComponentDeleteEvent(object sender, ObjectIndex type, int siteID, int index);
        /// <summary>
        /// Arguments for a whole-category delete; siteID is passed as 0 in every call made here.
        /// </summary>
        public delegate void ComponentListDeleteEvent(object sender, ObjectIndex type, int siteID);
        /// <summary>
        /// Raised once per handled Delete click, after the tree has been rebuilt, with the updated
        /// running total.
        /// </summary>
        public event ComponentTableDeleteEvent OnComponentTableDeleteEvent;
        /// <summary>
        /// Raised before RemoveAt, so handlers can still find the item in its list. Only cameras,
        /// sensors, switches, motion items, video views and imported images raise it.
        /// </summary>
        public event ComponentDeleteEvent OnComponentDeleteEvent;
        /// <summary>
        /// Raised after the list has already been cleared. Only camera, sensor, switch, motion,
        /// video view and imported image categories raise it.
        /// </summary>
        public event ComponentListDeleteEvent OnComponentListDeleteEvent;

        /// <summary>
        /// Running total of components, copied in by SetComponentCount. It drops by one per single
        /// delete or by the removed count per category delete, and it reaches the caller only
        /// through OnComponentTableDeleteEvent.
        /// </summary>
        private int m_componentCount;
        /// <summary>
        /// Designer container; it owns the context menu, so Dispose releases the menu with it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Root nodes are categories tagged with an ObjectIndex. Child nodes are tagged with an int
        /// index into the matching list.
        /// </summary>
        private TreeView componentsTreeView;
        private ContextMenuStrip contextMenuStrip_component;
        private ToolStripMenuItem deleteComp_toolStripMenuItem;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;

        private ArrayList m_components = new ArrayList();
        /// <summary>
        /// Per-category lists. Each starts empty, so UpdateTreeViewComponentsList can run before
        /// any setter and simply shows a zero count for that category.
        /// </summary>
        private ArrayList m_cameraObj = new ArrayList();
        private ArrayList m_rectObj = new ArrayList();
        private ArrayList m_sensorObj = new ArrayList();
        private ArrayList m_switchObj = new ArrayList();
        private ArrayList m_globalSensorObj = new ArrayList();
        private ArrayList m_goToObj = new ArrayList();
        private ArrayList m_textObj = new ArrayList();
        /// <summary>
        /// Holds both PA (type 1) and audio (type 2) items; the two tree categories filter this one
        /// list by type.
        /// </summary>
        private ArrayList m_AudioObj = new ArrayList();
        /// <summary>
        /// Line objects appear only as a counted root with no children, like rectangles and
        /// imported images.
        /// </summary>
        private ArrayList Lines = new ArrayList();
        private ArrayList m_presetObj = new ArrayList();
        private ArrayList m_transmittersObj = new ArrayList();
        private ArrayList m_globalIndicatorObj = new ArrayList();
        private ArrayList m_motionObj = new ArrayList();
        private ArrayList m_videoViewObj = new ArrayList();
        private ArrayList m_customImageObj = new ArrayList();
        /// <summary>
        /// Placed between the site short form and the ID inside a node's reference suffix. For
        /// example, a camera named Gate with short form HQ and ID 3 shows as Gate(HQ-3).
        /// </summary>
        private string seperatorChar = "-";

        public ComponentTableForm()
        {
            // Controls must exist before the translation calls below walk them, so
            // InitializeComponent runs first.
            InitializeComponent();

            // Replaces the English texts set in the designer with translated ones for the form
            // title, every control and the menu items.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            LangTranslator.TranslateContextMenuStrip(contextMenuStrip_component);
        }

        //==================================================================================
        // Implementations
        //==================================================================================

        public void SetComponentCount(ref int count)
        {
            // Copies the value. The ref parameter is not kept, so later changes to
            // m_componentCount never reach the caller's variable; the caller must read them from
            // OnComponentTableDeleteEvent.
            m_componentCount = count;
        }

        public void SetComponentList(ArrayList componentList)
        {
            // Stores the list reference itself, as every setter here does. No copy is made, so
            // deletes in this form edit the caller's list.
            m_components = componentList;
        }

        public void SetCameraList(ArrayList componentList)
        {
            m_cameraObj = componentList;
        }

        public void SetSensorList(ArrayList componentList)
        {
            m_sensorObj = componentList;
        }

        public void SetSwitchList(ArrayList componentList)
        {
            m_switchObj = componentList;
        }

        public void SetLine(System.Collections.ArrayList componentList)
        {
            // Lines and rectangles are never itemised in the tree, so only their counts and
            // whole-list deletion use these lists.
            this.Lines = componentList;
        }

        public void SetRectList(ArrayList componentList)
        {
            m_rectObj = componentList;
        }

        public void SetGlobalSensorList(ArrayList componentList)
        {
            m_globalSensorObj = componentList;
        }

        public void SetLinkList(ArrayList componentList)
        {
            m_goToObj = componentList;
        }

        public void SetLabelList(ArrayList componentList)
        {
            m_textObj = componentList;
        }

        public void SetAudioList(ArrayList componentList)
        {
            // One list serves both the PA and Audio categories; UpdateTreeViewComponentsList
            // splits it by the item's type field.
            m_AudioObj = componentList;
        }

        public void SetPresetPointList(ArrayList componentList)
        {
            m_presetObj = componentList;
        }

        public void SetTransmitterList(ArrayList componentList)
        {
            m_transmittersObj = componentList;
        }

        public void SetGlobalIndicatorList(ArrayList componentList)
        {
            this.m_globalIndicatorObj = componentList;
        }

        public void SetMotionList(ArrayList componentList)
        {
            this.m_motionObj = componentList;
        }

        public void SetCustomImageList(ArrayList componentList)
        {
            this.m_customImageObj = componentList;
        }

        public void SetViewViewList(ArrayList componentList)
        {
            this.m_videoViewObj = componentList;
        }

        /// <summary>
        /// Clears and rebuilds the whole tree from the current lists. Call it after the setters and
        /// after every change to the lists, because child Tags hold list positions that go stale
        /// once items shift. Each category gets a root showing its translated name and item count,
        /// tagged with its ObjectIndex, then one child per item tagged with its index. Any
        /// exception, such as an element failing a foreach cast, is logged and leaves the tree as
        /// far as it got.
        /// </summary>
        public void UpdateTreeViewComponentsList()
        {
            try
            {
                // Old nodes are removed first, so repeated calls don't duplicate categories.
                componentsTreeView.Nodes.Clear();
                TreeNode treeNode = new TreeNode();
                treeNode.Text = LangTranslator.Translate("Camera") + "(" + this.m_cameraObj.Count + ")";
                treeNode.Tag = ObjectIndex.CAMERA;

                int count = 0;
                // The foreach casts each element to XMLCameraObj; an element of another type
                // throws and ends the rebuild in the catch.
                foreach (XMLCameraObj cam in this.m_cameraObj)
                {
                    TreeNode treeNodeCam = new TreeNode();

                    // With showReference set, the text adds the site short form and the camera ID
                    // in brackets; otherwise it is just the name.
                    if (cam.showReference == true)
                        treeNodeCam.Text = cam.cameraName + "(" + cam.siteShortFont + seperatorChar + cam.cameraID +")";
                    else
                        treeNodeCam.Text = cam.cameraName;

                    // Post-increment gives the first child 0, the second 1 and so on, matching the
                    // RemoveAt positions the delete handler uses.
                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);


                treeNode = new TreeNode();
                treeNode.Text = LangTranslator.Translate("Preset Point") + "(" + this.m_presetObj.Count + ")";
                treeNode.Tag = ObjectIndex.PRESET_POINT;
                count = 0;

                foreach (PresetPointObj presetObj in this.m_presetObj)
                {
                    TreeNode treeNodeCam = new TreeNode();

                    // The reference form uses the preset's own name followed by its camera name
                    // and ID; the plain form shows the camera name instead.
                    if (presetObj.showReference == true)
                        treeNodeCam.Text = presetObj.name + "(" + presetObj.cameraName + seperatorChar  + presetObj.id +")";
                    else
                        treeNodeCam.Text = presetObj.cameraName;

                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);


                treeNode = new TreeNode();
                count = 0;
                treeNode.Text = LangTranslator.Translate("Sensor") + "(" + this.m_sensorObj.Count + ")";
                treeNode.Tag = ObjectIndex.SENSOR;
                foreach (SensorObj senObj in this.m_sensorObj)
                {
                    TreeNode treeNodeCam = new TreeNode();
                    // Plain sensors show their sensor ID in the suffix. Special sensors with
                    // references on show a two-letter code in its place.
                    if (senObj.specialType == SensorObj.SpecialType.NONE)
                    {
                        if (senObj.showReference == true)
                            treeNodeCam.Text = senObj.name + "(" + senObj.siteShortFont + seperatorChar + senObj.sensorID +")";
                        else
                            treeNodeCam.Text = senObj.name;
                    }
                    else if (senObj.showReference == false)
                        treeNodeCam.Text = senObj.name;
                    else
                    {
                        // The code is chosen by using the special type's integer value as the
                        // array position, so the entries must stay aligned with that enum's order.
                        String[] sseperator = {"AD","PF","ST","SW","NL"};
                        treeNodeCam.Text = senObj.name + "(" + senObj.siteShortFont + seperatorChar + sseperator[(int)senObj.specialType] + ")";
                    }

                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);

                treeNode = new TreeNode();
                count = 0;
                treeNode.Text = LangTranslator.Translate("Motion") + "(" + this.m_motionObj.Count + ")";
                treeNode.Tag = ObjectIndex.MOTION;
                // Motion items are SensorObj too, but they never take the special-type code.
                foreach (SensorObj senObj in this.m_motionObj)
                {
                    TreeNode treeNodeCam = new TreeNode();
                    if (senObj.showReference == true)
                        treeNodeCam.Text = senObj.name + "(" + senObj.siteShortFont + seperatorChar + senObj.sensorID +")";
                    else
                        treeNodeCam.Text = senObj.name;
                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);

                treeNode = new TreeNode(LangTranslator.Translate("Switch") + "(" + this.m_switchObj.Count + ")");
                treeNode.Tag = ObjectIndex.SWITCH;
                count = 0;

                foreach (SwitchObj switchObj in this.m_switchObj)
                {
                    TreeNode treeNodeCam = new TreeNode();
                    // The false case is tested first here; the suffix uses switchID.
                    if (switchObj.showReference == false)
                        treeNodeCam.Text = switchObj.switchName;
                    else
                        treeNodeCam.Text = switchObj.switchName + "(" + switchObj.siteShortFont + seperatorChar + switchObj.switchID + ")";

                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);

                // Site indicator, link, group indicator and video server nodes show only the site
                // short form in the suffix, with no ID.
                treeNode = new TreeNode(LangTranslator.Translate("Site Indicator") + "(" + this.m_globalSensorObj.Count + ")");
                count = 0;
                treeNode.Tag = ObjectIndex.GLOBAL_SENSOR;

                foreach (SensorObj senObj in this.m_globalSensorObj)
                {
                    TreeNode treeNodeCam = new TreeNode();
                    if (senObj.showReference == true)
                        treeNodeCam.Text = senObj.name + "(" + senObj.siteShortFont + ")";
                    else
                        treeNodeCam.Text = senObj.name;

                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);

                treeNode = new TreeNode(LangTranslator.Translate("Link") + "(" + this.m_goToObj.Count + ")");
                count = 0;
                treeNode.Tag = ObjectIndex.GO_TO;

                foreach (GoToObj goToObj in this.m_goToObj)
                {
                    TreeNode treeNodeCam = new TreeNode();
                    if (goToObj.showReference == true)
                        treeNodeCam.Text = goToObj.name + "(" + goToObj.siteShortFont + ")";
                    else
                        treeNodeCam.Text = goToObj.name;

                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);

                // The PA count is unknown until type 1 items are filtered, so the header starts
                // without it and gets it appended after the loop.
                treeNode = new TreeNode(LangTranslator.Translate("PA"));
                treeNode.Tag = ObjectIndex.PA;
                count = 0;
                // An indexed loop, not a foreach, so each child's Tag is the item's position in
                // the full audio list rather than among PA children. For example, with types
                // [2,1,1] the PA children get Tags 1 and 2.
                for (count = 0; count < this.m_AudioObj.Count; count++)
                {
                    AudioObj audio = (AudioObj)this.m_AudioObj[count];

                    if (audio.type == 1)
                    {
                        TreeNode treeNodeCam = new TreeNode();
                        if (audio.showReferece == true)
                            treeNodeCam.Text = audio.name + "(" + audio.siteShortFont + ")";
                        else
                            treeNodeCam.Text = audio.name;

                        treeNodeCam.Tag = count;
                        treeNode.Nodes.Add(treeNodeCam);
                    }
                }

                // Uses the number of children actually added, which means type 1 items only.
                treeNode.Text = treeNode.Text + "(" + treeNode.Nodes.Count + ")";
                componentsTreeView.Nodes.Add(treeNode);

                // Same scheme for type 2 items; in the [2,1,1] example the single Audio child gets
                // Tag 0.
                treeNode = new TreeNode(LangTranslator.Translate("Audio"));
                treeNode.Tag = ObjectIndex.SPEAKER;
                count = 0;
                for (count = 0; count < this.m_AudioObj.Count; count++)
                {
                    AudioObj audio = (AudioObj)this.m_AudioObj[count];

                    if (audio.type == 2)
                    {
                        TreeNode treeNodeCam = new TreeNode();
                        if (audio.showReferece == true)
                            treeNodeCam.Text = audio.name + "(" + audio.siteShortFont + ")";
                        else
                            treeNodeCam.Text = audio.name;

                        treeNodeCam.Tag = count;
                        treeNode.Nodes.Add(treeNodeCam);
                    }
                }

                treeNode.Text = treeNode.Text + "(" + treeNode.Nodes.Count + ")";
                componentsTreeView.Nodes.Add(treeNode);

                treeNode = new TreeNode();
                treeNode.Text = LangTranslator.Translate("Group Indicator") + "(" + this.m_globalIndicatorObj.Count + ")";
                treeNode.Tag = ObjectIndex.GLOBAL_INDICATOR;
                count = 0;

                foreach (SensorObj indicatorObj in this.m_globalIndicatorObj)
                {
                    TreeNode treeNodeCam = new TreeNode();
                    if (indicatorObj.showReference == true)
                        treeNodeCam.Text = indicatorObj.name + "(" + indicatorObj.siteShortFont + ")";
                    else
                        treeNodeCam.Text = indicatorObj.name;

                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);

                treeNode = new TreeNode();
                treeNode.Text = LangTranslator.Translate("Video Server") + "(" + this.m_transmittersObj.Count + ")";
                treeNode.Tag = ObjectIndex.TRANSMITTER;
                count = 0;

                foreach (SensorObj senObj in this.m_transmittersObj)
                {
                    TreeNode treeNodeCam = new TreeNode();
                    if (senObj.showReference == true)
                        treeNodeCam.Text = senObj.name + "(" + senObj.siteShortFont + ")";
                    else
                        treeNodeCam.Text = senObj.name;

                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);

                treeNode = new TreeNode(LangTranslator.Translate("Text") + "(" + this.m_textObj.Count + ")");
                count = 0;
                treeNode.Tag = ObjectIndex.TEXT;
                // Text items are Label controls; the node shows the label's current text with no
                // reference suffix.
                foreach (Label label in this.m_textObj)
                {
                    TreeNode treeNodeCam = new TreeNode(label.Text);

                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);

                // Rectangle, line and imported image roots get no children, so the delete handler
                // can only clear these lists whole.
                treeNode = new TreeNode(LangTranslator.Translate("Rectangle") + "(" + this.m_rectObj.Count + ")");
                treeNode.Tag = ObjectIndex.RECT;
                componentsTreeView.Nodes.Add(treeNode);

                treeNode = new TreeNode(LangTranslator.Translate("Line") + "(" + this.Lines.Count + ")");
                treeNode.Tag = ObjectIndex.LINE;
                componentsTreeView.Nodes.Add(treeNode);

                // Custom
                treeNode = new TreeNode(LangTranslator.Translate("Import images") + "(" + this.m_customImageObj.Count + ")");
                treeNode.Tag = ObjectIndex.CUSTOM_IMAGE;
                componentsTreeView.Nodes.Add(treeNode);

                treeNode = new TreeNode(LangTranslator.Translate("Video View") + "(" + this.m_videoViewObj.Count + ")");
                count = 0;
                treeNode.Tag = ObjectIndex.VIDEO_VIEW;
                foreach (XMLVideoViewObj obj in this.m_videoViewObj)
                {
                    // The node is built with the bare name, then its Text is overwritten with the
                    // possibly suffixed string built in sec.
                    TreeNode treeNodeCam = new TreeNode(obj.name);

                    String sec = obj.name;
                    if (obj.showReference)
                        sec = sec + "(" + obj.shortForm.Trim() + seperatorChar + obj.viewID + ")";
                    treeNodeCam.Text = sec;
                    treeNodeCam.Tag = count++;
                    treeNode.Nodes.Add(treeNodeCam);
                }

                componentsTreeView.Nodes.Add(treeNode);
                // Sort orders roots and children by text. Indexes live in Tags rather than in node
                // order, so deletion still finds the right item after sorting.
                componentsTreeView.Sort();
            }
            catch (Exception e)
            {
                // Logged rather than rethrown, so a bad list leaves a partial tree instead of
                // failing the caller.
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// A right click picks the node under the cursor and opens the Delete menu at the mouse's
        /// screen position. If the click lands on empty space, any previously selected node stays
        /// selected and the menu still opens for it.
        /// </summary>
        private void treeView_components_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode tr = componentsTreeView.GetNodeAt(e.X, e.Y);
                if (tr != null)
                {
                    componentsTreeView.SelectedNode = tr;
                    Console.WriteLine("{0}", tr.Text);
                }
                if (componentsTreeView.SelectedNode != null)
                {
                    contextMenuStrip_component.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// Handles only the Delete item. A root node clears its whole category; a child node
        /// removes the single item at the index stored in its Tag. Either way the tree is rebuilt
        /// and the new total is sent through OnComponentTableDeleteEvent. Exceptions, such as a
        /// null SelectedNode or a failed cast, end the handler without a rebuild, an event or a log
        /// entry.
        /// </summary>
        private void contextMenuStrip_component_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == deleteComp_toolStripMenuItem)
                {
                    int index = -1;
                    // Roots carry an ObjectIndex Tag and children an int, so Parent decides which
                    // cast applies.
                    if (componentsTreeView.SelectedNode.Parent == null)
                    {
                        if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.RECT)
                        {
                            // Subtracts before Clear, because Clear sets Count to 0.
                            m_componentCount -= this.m_rectObj.Count;
                            this.m_rectObj.Clear();
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.LINE)
                        {
                            m_componentCount -= this.Lines.Count;
                            this.Lines.Clear();
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.CAMERA)
                        {
                            m_componentCount -= this.m_cameraObj.Count;
                            this.m_cameraObj.Clear();
                            // Listeners run after the clear, so the list they share with this form
                            // is already empty.
                            if (this.OnComponentListDeleteEvent != null)
                                this.OnComponentListDeleteEvent(this, ObjectIndex.CAMERA, 0);
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.SENSOR)
                        {
                            m_componentCount -= this.m_sensorObj.Count;
                            this.m_sensorObj.Clear();
                            if (this.OnComponentListDeleteEvent != null)
                                this.OnComponentListDeleteEvent(this, ObjectIndex.SENSOR, 0);
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.SWITCH)
                        {
                            m_componentCount -= this.m_switchObj.Count;
                            this.m_switchObj.Clear();
                            if (this.OnComponentListDeleteEvent != null)
                                this.OnComponentListDeleteEvent(this, ObjectIndex.SWITCH, 0);
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.GLOBAL_SENSOR)
                        {
                            m_componentCount -= this.m_globalSensorObj.Count;
                            this.m_globalSensorObj.Clear();
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.GO_TO)
                        {
                            m_componentCount -= this.m_goToObj.Count;
                            this.m_goToObj.Clear();
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.PA)
                        {
                            // Keeps only type 2 items, so every PA (type 1) item goes while Audio
                            // items survive.
                            ArrayList audioList = new ArrayList();

                            foreach (AudioObj obj in this.m_AudioObj)
                            {
                                if (obj.type == 2)
                                    audioList.Add(obj);
                            }

                            // The count drops by the number of PA items removed. With 5 audio
                            // items of which 2 are type 2, the new list keeps those 2 and the
                            // count falls by 3. Clear() empties the list object passed in through
                            // SetAudioList. The kept items are then added back to that same list.
                            m_componentCount -= this.m_AudioObj.Count - audioList.Count;
                            this.m_AudioObj.Clear();
                            this.m_AudioObj.AddRange(audioList);
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.SPEAKER)
                        {
                            // Mirror of the PA case: it keeps type 1 items and drops every Audio
                            // (type 2) item. The list object stays the same, so the caller sees
                            // the change.
                            ArrayList audioList = new ArrayList();

                            foreach (AudioObj obj in this.m_AudioObj)
                            {
                                if (obj.type == 1)
                                    audioList.Add(obj);
                            }

                            m_componentCount -= this.m_AudioObj.Count - audioList.Count;
                            this.m_AudioObj.Clear();
                            this.m_AudioObj.AddRange(audioList);
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.TEXT)
                        {
                            m_componentCount -= this.m_textObj.Count;
                            this.m_textObj.Clear();
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.PRESET_POINT)
                        {
                            m_componentCount -= this.m_presetObj.Count;
                            this.m_presetObj.Clear();
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.TRANSMITTER)
                        {
                            m_componentCount -= this.m_transmittersObj.Count;
                            this.m_transmittersObj.Clear();
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.GLOBAL_INDICATOR)
                        {
                            m_componentCount -= this.m_globalIndicatorObj.Count;
                            this.m_globalIndicatorObj.Clear();
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.MOTION)
                        {
                            m_componentCount -= this.m_motionObj.Count;
                            this.m_motionObj.Clear();
                            if (this.OnComponentListDeleteEvent != null)
                                this.OnComponentListDeleteEvent(this, ObjectIndex.MOTION, 0);
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.VIDEO_VIEW)
                        {
                            m_componentCount -= this.m_videoViewObj.Count;
                            this.m_videoViewObj.Clear();
                            if (this.OnComponentListDeleteEvent != null)
                                this.OnComponentListDeleteEvent(this, ObjectIndex.VIDEO_VIEW, 0);
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Tag == ObjectIndex.CUSTOM_IMAGE)
                        {
                            m_componentCount -= this.m_customImageObj.Count;
                            this.m_customImageObj.Clear();
                            if (this.OnComponentListDeleteEvent != null)
                                this.OnComponentListDeleteEvent(this, ObjectIndex.CUSTOM_IMAGE, 0);
                        }
                    }
                    else if (componentsTreeView.SelectedNode.Parent != null)
                    {
                        if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.CAMERA)
                        {
                            // The Tag holds a boxed int index; ToString followed by
                            // Convert.ToInt32 turns it back into a number.
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            XMLCameraObj cam = (XMLCameraObj)this.m_cameraObj[index];
                            // Handlers run before RemoveAt, so they can still look up the camera
                            // by its site and camera IDs.
                            if (this.OnComponentDeleteEvent != null)
                                this.OnComponentDeleteEvent(this, ObjectIndex.CAMERA, cam.siteID, cam.cameraID);

                            this.m_cameraObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.SENSOR)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            SensorObj sensor = (SensorObj)this.m_sensorObj[index];
                            if (this.OnComponentDeleteEvent != null)
                                this.OnComponentDeleteEvent(this, ObjectIndex.SENSOR, sensor.siteID, sensor.sensorID);

                            this.m_sensorObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.SWITCH)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            SwitchObj switchObj = (SwitchObj)this.m_switchObj[index];
                            if (this.OnComponentDeleteEvent != null)
                                this.OnComponentDeleteEvent(this, ObjectIndex.SWITCH, switchObj.siteID, switchObj.switchID);

                            this.m_switchObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.GLOBAL_SENSOR)
                        {
                            // Site indicators, links, PA and audio items, presets, text, video
                            // servers and group indicators are removed without any per-item event.
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            this.m_globalSensorObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.GO_TO)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            this.m_goToObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.PA)
                        {
                            // The Tag is the index in the full audio list, so RemoveAt hits the
                            // right item even though PA and Audio children are listed apart.
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            this.m_AudioObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.SPEAKER)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            this.m_AudioObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.PRESET_POINT)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            this.m_presetObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.TEXT)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            this.m_textObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.TRANSMITTER)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            this.m_transmittersObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.GLOBAL_INDICATOR)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            this.m_globalIndicatorObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.MOTION)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            SensorObj sensor = (SensorObj)this.m_motionObj[index];
                            if (this.OnComponentDeleteEvent != null)
                                this.OnComponentDeleteEvent(this, ObjectIndex.MOTION, sensor.siteID, sensor.sensorID);

                            this.m_motionObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.VIDEO_VIEW)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            XMLVideoViewObj obj = (XMLVideoViewObj)this.m_videoViewObj[index];
                            if (this.OnComponentDeleteEvent != null)
                                this.OnComponentDeleteEvent(this, ObjectIndex.VIDEO_VIEW, 0, 0);

                            this.m_videoViewObj.RemoveAt(index);
                            m_componentCount--;
                        }
                        else if ((ObjectIndex)componentsTreeView.SelectedNode.Parent.Tag == ObjectIndex.CUSTOM_IMAGE)
                        {
                            index = Convert.ToInt32(componentsTreeView.SelectedNode.Tag.ToString());
                            if (this.OnComponentDeleteEvent != null)
                                this.OnComponentDeleteEvent(this, ObjectIndex.CUSTOM_IMAGE, index, index);

                            this.m_customImageObj.RemoveAt(index);
                            m_componentCount--;
                        }
                    }

                    // The rebuild reassigns child Tags to the shifted positions; without it, the
                    // next delete would use stale indexes.
                    this.UpdateTreeViewComponentsList();

                    // The sender here is the menu strip that raised ItemClicked, not this form.
                    if (this.OnComponentTableDeleteEvent != null)
                        this.OnComponentTableDeleteEvent(sender, m_componentCount);
                }
            }
            catch { }
        }

        /// <summary>
        /// Cancels a user or owner close and just hides the form, so the instance and its list
        /// references survive to be shown again. Only an Application.Exit call or a Windows
        /// shutdown lets it really close.
        /// </summary>
        private void ComponentTableForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown;
            this.Visible = false;
        }

        /// <summary>
        /// Any double-click on the tree hides the form; the handler does not check whether a node
        /// was hit.
        /// </summary>
        private void treeView_components_DoubleClick(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void ComponentTableForm_Shown(object sender, EventArgs e)
        {
            // The Delete entry is the menu's only item, so index 0 is that entry.
            contextMenuStrip_component.Items[0].Text = LangTranslator.Translate(contextMenuStrip_component.Items[0].Text);
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form's own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tree is anchored on all sides so it grows with the form, and the
        /// hint label is docked to the bottom. The context menu is created in the components
        /// container. StartPosition is Manual, so the caller places the form. All texts stay
        /// English until the constructor translates them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ComponentTableForm));
            this.componentsTreeView = new TreeView();
            this.contextMenuStrip_component = new ContextMenuStrip(this.components);
            this.deleteComp_toolStripMenuItem = new ToolStripMenuItem();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.contextMenuStrip_component.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // componentsTreeView
            // 
            this.componentsTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.componentsTreeView.Location = new Point(14, 81);
            this.componentsTreeView.Margin = new Padding(3, 4, 3, 4);
            this.componentsTreeView.Name = "componentsTreeView";
            this.componentsTreeView.Size = new Size(460, 314);
            this.componentsTreeView.TabIndex = 0;
            this.componentsTreeView.MouseClick += new MouseEventHandler(this.treeView_components_MouseClick);
            this.componentsTreeView.DoubleClick += new EventHandler(this.treeView_components_DoubleClick);
            // 
            // contextMenuStrip_component
            // 
            this.contextMenuStrip_component.Items.AddRange(new ToolStripItem[] { this.deleteComp_toolStripMenuItem });
            this.contextMenuStrip_component.Name = "contextMenuStrip_cam";
            this.contextMenuStrip_component.Size = new Size(114, 26);
            this.contextMenuStrip_component.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip_component_ItemClicked);
            // 
            // deleteComp_toolStripMenuItem
            // 
            this.deleteComp_toolStripMenuItem.Name = "deleteComp_toolStripMenuItem";
            this.deleteComp_toolStripMenuItem.Size = new Size(113, 22);
            this.deleteComp_toolStripMenuItem.Text = "Delete";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(14, 13);
            this.pictureBox1.Margin = new Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(47, 59);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(67, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(313, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "All components added will be listed down here.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Bottom;
            this.label2.Location = new Point(0, 396);
            this.label2.Name = "label2";
            this.label2.Size = new Size(254, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Double click on white space to close this form";
            // 
            // ComponentTableForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(489, 411);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.componentsTreeView);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComponentTableForm";
            this.Opacity = 0.95D;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Component table ";
            this.Shown += new EventHandler(this.ComponentTableForm_Shown);
            this.FormClosing += new FormClosingEventHandler(this.ComponentTableForm_FormClosing);
            this.contextMenuStrip_component.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
