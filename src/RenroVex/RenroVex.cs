/*
 * A user control for placing and editing detection zones (counting lines and intrusion, loitering
 * and unattended-object regions) over an image drawn by an embedded UdpDataPresentPanel. The
 * constructor creates a Context and hands it to the panel, so this control and the panel read and
 * write the same Info, which holds the selection, visibility flags and site setting. Right-clicks
 * on the panel rebuild and open a context menu from that selection state. Every edit goes through
 * the panel or Info and then raises OnUdpXmlSettingsChangedEvent so the host can pick up the
 * changed settings. SetSetting installs the visibility flags that setupMenu later reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.garrarex.AnalyticMod;
using LangTranslationLib;
using Point = System.Drawing.Point;

namespace RenroVex
{
    public partial class RenroVex : UserControl
    {
        /// <summary>
        /// mInfo is the same object as mContext.mInfo, kept as a shortcut; the panel reads the same
        /// instance through the context it gets in the constructor.
        /// </summary>
        private Context mContext = null;
        private Info mInfo = null;

        public delegate void UdpXmlSettingsChangedEvent(object sender);

        public event UdpXmlSettingsChangedEvent OnUdpXmlSettingsChangedEvent = null;

        public delegate void UserMouseUp(object sender, System.Windows.Forms.MouseEventArgs e);

        public event UserMouseUp OnUserMouseUp = null;

        public delegate void DebugMsg(object sender, string debugMessage);

        public event DebugMsg OnDebugMsg = null;

        /// <summary>
        /// Set on each right-click before the menu opens, so "Add node" inserts the node where the
        /// menu was invoked rather than where the menu item was clicked.
        /// </summary>
        private Point mRightClickPos;

        /// <summary>
        /// Only stored and returned through SetEngId and GetEngID; nothing else in this control
        /// reads it.
        /// </summary>
        private int m_engID;

        public delegate void OnCalibrationUpdated();

        private string m_orignalXmlData = "";

        public RenroVex()
        {
            InitializeComponent();

            // init runs before mInfo is read and before the panel gets the context, so both sides
            // see the initialised Info.
            mContext = new Context();
            mContext.init();
            mInfo = mContext.mInfo;
            mUdpDataPresentPanel.init(mContext);
            mUdpDataPresentPanel.OnUserMouseDown += udpDataPresentPanel_OnUserMouseDown;
            mUdpDataPresentPanel.OnUserMouseUp += udpDataPresentPanel_OnUserMouseUp;

            // Translation runs after InitializeComponent, once the controls and menu items it
            // rewrites exist.
            LangTranslator.TranslateAllControls(Controls);
            LangTranslator.TranslateContextMenuStrip(mContextMenuStripControl);
        }

        /// <summary>
        /// The callback is stored in the shared Info; this control never calls it itself.
        /// </summary>
        public void setOnCalibrationUpdated(OnCalibrationUpdated onCalibrationUpdated)
        {
            mInfo.mOnCalibrationUpdated = onCalibrationUpdated;
        }

        public void SetOptions(bool isDrawOnBitmap, bool isUdpDataMovable)
        {
            mUdpDataPresentPanel.IsDrawOnBitmap = isDrawOnBitmap;
            mUdpDataPresentPanel.IsDrawingMovable = isUdpDataMovable;
            if (mUdpDataPresentPanel.IsDrawingMovable)
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The host callback runs first for every mouse-up. The settings event is raised only when
        /// the drag actually moved something and a zone is still selected, so plain clicks do not
        /// report a change.
        /// </summary>
        private void udpDataPresentPanel_OnUserMouseUp(object sender, MouseEventArgs e, bool isPositionChanged)
        {
            if (OnUserMouseUp != null)
            {
                OnUserMouseUp(this, e);
            }
            if (isPositionChanged && mInfo.mSelectedZone != null)
            {
                TriggerUdpXmlSettingsChangedEvent();
                if (mUdpDataPresentPanel.IsDrawingMovable)
                {
                    Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// Only the right button opens the menu; setupMenu runs here and again from the Opening
        /// handler, which is harmless because it only sets visibility.
        /// </summary>
        private void udpDataPresentPanel_OnUserMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                setupMenu();
                mRightClickPos = new System.Drawing.Point(e.X, e.Y);
                mContextMenuStripControl.Show(this, new System.Drawing.Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// "Add node" needs a selected line and "Remove node" a selected node, and both are hidden
        /// for counting zones. Reverse and Rename appear only for counting zones. For example, a
        /// selected counting line shows Reverse and Rename but neither node item. Always returns
        /// true, so the Opening handler never cancels the menu.
        /// </summary>
        public bool setupMenu()
        {
            bool selectedAZone = (mInfo.mSelectedZone != null);
            bool isCounting = (mInfo.mSelectedLineId >= 0);
            bool isIntrusion = (mInfo.mSelectedNodeId >= 0);
            bool isZoneType = (mInfo.mSelectedType == SiteSettingItem.kCountingId);
            mMenuItemAddNode.Visible = isCounting && !isZoneType;
            mMenuItemRemoveNode.Visible = isIntrusion && !isZoneType;

            mMenuItemAddCountingLine.Visible = mInfo.mVisibles[SiteSettingItem.kCountingId];
            mMenuItemAddIntrusionRegion.Visible = mInfo.mVisibles[SiteSettingItem.kIntrusionId];
            mMenuItemAddLoiteringRegion.Visible = mInfo.mVisibles[SiteSettingItem.kLoiteringId];
            mMenuItemAddUnattendedObjRegion.Visible = mInfo.mVisibles[SiteSettingItem.kUnattendedObjId];

            mMenuItemReversseInOutDir.Visible = isZoneType;
            mMenuItemRenameCountingLine.Visible = isZoneType;
            mMenuItemResetCounter.Visible = false;
            mMenuItemChangeColor.Visible = selectedAZone;
            mMenuItemRemove.Visible = selectedAZone;
            mMenuItemSep1.Visible = selectedAZone;
            return true;
        }

        /// <summary>
        /// Stores a clone, so later edits do not touch the caller's object. Only the first visible
        /// type, in the order counting, intrusion, loitering, unattended object, is checked. If the
        /// given setting has no zone of that type, a default zone and a drag tip are added. With
        /// visibles {false, true, true, false}, only the intrusion branch runs.
        /// </summary>
        public void SetSetting(SiteSettingItem siteSettingItem, bool[] visibles)
        {
            mContext.mInfo.setVisibles(visibles);
            mContext.mInfo.mSiteSetting = siteSettingItem.clone();

            if (visibles[SiteSettingItem.kCountingId])
            {
                if (siteSettingItem.mCountingSettings.Count <= 0)
                {
                    AddZoneForCounting();
                    SetNeedToDrawTips(true, LangTranslator.Translate("Tips: Use mouse to drag the counting line below to adjust its position."));
                }
            }
            else if (visibles[SiteSettingItem.kIntrusionId])
            {
                if (siteSettingItem.mIntrusionSettings.Count <= 0)
                {
                    AddZoneForIntrusion();
                    SetNeedToDrawTips(true, LangTranslator.Translate("Tips: Use mouse to drag the detection region below to adjust its size and position."));
                }
            }
            else if (visibles[SiteSettingItem.kLoiteringId])
            {
                if (siteSettingItem.mLoiteringSettings.Count <= 0)
                {
                    AddZoneForLoitering();
                    SetNeedToDrawTips(true, LangTranslator.Translate("Tips: Use mouse to drag the detection region below to adjust its size and position."));
                }
            }
            else if (visibles[SiteSettingItem.kUnattendedObjId])
            {
                if (siteSettingItem.mUnattendedObjSettings.Count <= 0)
                {
                    AddZoneForUnattendedObj();
                    SetNeedToDrawTips(true, LangTranslator.Translate("Tips: Use mouse to drag the detection region below to adjust its size and position."));
                }
            }
        }

        public void UpdateUdpResult(ResultCollection result)
        {
            mInfo.setResultCollection(result);
        }

        /// <summary>
        /// The panel's previous image is disposed before the new one is passed in, so a caller must
        /// not keep using an image once it has passed a newer one. Any exception from disposing or
        /// updating is swallowed.
        /// </summary>
        public void UpdateUdpImage(Image image)
        {
            try
            {
                if (mUdpDataPresentPanel.GetUdpImage() != null)
                {
                    mUdpDataPresentPanel.GetUdpImage().Dispose();
                }
                mUdpDataPresentPanel.UpdateUdpImage(image);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the control's own setting instance rather than a copy, so changes made by the
        /// caller act on the live zones.
        /// </summary>
        public SiteSettingItem GetCurrentSetting()
        {
            return mInfo.mSiteSetting;
        }

        public void updateSetting()
        {
            TriggerUdpXmlSettingsChangedEvent();
        }

        /// <summary>
        /// Copies the four selection values from Info into the caller's variables; negative ids, as
        /// setupMenu tests them, mean nothing of that kind is selected.
        /// </summary>
        public void GetSelectedObject(ref int type, ref int zoneId, ref int lineId, ref int nodeId)
        {
            type = mInfo.mSelectedType;
            zoneId = mInfo.mSelectedZoneId;
            lineId = mInfo.mSelectedLineId;
            nodeId = mInfo.mSelectedNodeId;
        }

        public SiteSettingItem GetSiteSetting()
        {
            return mInfo.mSiteSetting;
        }

        public void AddZoneForCounting()
        {
            mUdpDataPresentPanel.addZoneForCounting();
            TriggerUdpXmlSettingsChangedEvent();
        }

        /// <summary>
        /// Menu adds are capped at three zones per type; at the cap the click does nothing and
        /// gives no message. The three handlers below apply the same limit.
        /// </summary>
        private void toolStripMenuItemAddAZoneLine_Click(object sender, EventArgs e)
        {
            if (mInfo.mSiteSetting.mCountingSettings.Count < 3)
            {
                AddZoneForCounting();
            }
        }

        public void AddZoneForIntrusion()
        {
            mUdpDataPresentPanel.addZoneForIntrusion();
            TriggerUdpXmlSettingsChangedEvent();
        }

        private void mMenuItemAddIntrusionRegion_Click(object sender, EventArgs e)
        {
            if (mInfo.mSiteSetting.mIntrusionSettings.Count < 3)
            {
                AddZoneForIntrusion();
            }
        }

        public void AddZoneForLoitering()
        {
            mUdpDataPresentPanel.addZoneForLoitering();
            TriggerUdpXmlSettingsChangedEvent();
        }

        private void mMenuItemAddLoiteringRegion_Click(object sender, EventArgs e)
        {
            if (mInfo.mSiteSetting.mLoiteringSettings.Count < 3)
            {
                AddZoneForLoitering();
            }
        }

        public void AddZoneForUnattendedObj()
        {
            mUdpDataPresentPanel.addZoneForUnattendedObj();
            TriggerUdpXmlSettingsChangedEvent();
        }

        private void mMenuItemAddUnattendedObjRegion_Click(object sender, EventArgs e)
        {
            if (mInfo.mSiteSetting.mUnattendedObjSettings.Count < 3)
            {
                AddZoneForUnattendedObj();
            }
        }

        private void contextMenuStripControl_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!this.setupMenu())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// One handler serves all seven colour items. The sender's index in this array picks the
        /// entry of Info.kIColorList, so the array order must match that list; Blue, at index 2,
        /// takes kIColorList[2].
        /// </summary>
        private void toolStripMenuItemChangeColorRed_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem[] colorMenus = new ToolStripMenuItem[7] { toolStripMenuItemChangeColorRed, toolStripMenuItemChangeColorGreen, toolStripMenuItemChangeColorBlue, toolStripMenuItemChangeColorYellow, toolStripMenuItemChangeColorPink, toolStripMenuItemChangeColorAqua, toolStripMenuItemChangeColorOrange };
            for (int i = 0; i < colorMenus.Length; ++i)
            {
                if ((ToolStripMenuItem)sender == colorMenus[i])
                {
                    ZoneObj selectedZone = mInfo.mSelectedZone;
                    if (selectedZone != null)
                    {
                        selectedZone.mColor = Info.kIColorList[i];
                        mUdpDataPresentPanel.InvalidateGui();
                        TriggerUdpXmlSettingsChangedEvent();
                    }
                }
            }
        }

        private void toolStripMenuItemRename_Click(object sender, EventArgs e)
        {
            RenameSelectedZoneLine();
        }

        /// <summary>
        /// Uses the same confirmation path as programmatic deletion.
        /// </summary>
        private void RenroVex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedZone();
            }
        }

        /// <summary>
        /// Nothing is removed and no event is raised unless the user answers Yes.
        /// </summary>
        public bool DeleteAllZones()
        {
            DialogResult result = MessageBox.Show(LangTranslator.Translate("Are you sure to delete all counting lines?"), LangTranslator.Translate("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                mUdpDataPresentPanel.DeleteAllZones();
                TriggerUdpXmlSettingsChangedEvent();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when nothing is selected. It returns true even when the user
        /// declines, so true means the prompt was shown, not that a zone was removed.
        /// </summary>
        public bool DeleteSelectedZone()
        {
            if (mInfo.mSelectedZone == null)
            {
                return false;
            }
            ZoneObj z = mInfo.mSelectedZone;
            DialogResult result = MessageBox.Show(LangTranslator.Translate("Are you sure to delete the selected object?"), LangTranslator.Translate("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                mUdpDataPresentPanel.removeZone(z);
                TriggerUdpXmlSettingsChangedEvent();
            }
            return true;
        }

        /// <summary>
        /// mSelectedZoneId indexes mCountingSettings directly, so the guard rejects other types and
        /// ids outside 0 to Count-1 before the index is used. The name is changed in place on the
        /// stored setting.
        /// </summary>
        public bool RenameSelectedZoneLine()
        {
            if (mInfo.mSelectedZoneId < 0 || mInfo.mSelectedType != SiteSettingItem.kCountingId
                || mInfo.mSelectedZoneId >= mInfo.mSiteSetting.mCountingSettings.Count)
            {
                return false;
            }
            CountingSetting zoneLineSetting = mInfo.mSiteSetting.mCountingSettings[mInfo.mSelectedZoneId];
            using (FormRenameAZoneLine form = new FormRenameAZoneLine())
            {
                form.SetName(zoneLineSetting.Name);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    zoneLineSetting.Name = form.GetName();
                    TriggerUdpXmlSettingsChangedEvent();
                }
            }
            return true;
        }

        private void toolStripMenuItemReverseDirection_Click(object sender, EventArgs e)
        {
            ReverseSelectedZoneCountingLineInOutDirection();
        }

        /// <summary>
        /// The panel decides whether a reversal applies; the settings event fires only when it
        /// reports one.
        /// </summary>
        public bool ReverseSelectedZoneCountingLineInOutDirection()
        {
            bool reversed = mUdpDataPresentPanel.ReverseAZoneInOutDirectionDirection();
            if (reversed)
            {
                TriggerUdpXmlSettingsChangedEvent();
            }
            return reversed;
        }

        /// <summary>
        /// Redraws and reports a change even when no setting was modified.
        /// </summary>
        public void UpdateGui()
        {
            mUdpDataPresentPanel.InvalidateGui();
            TriggerUdpXmlSettingsChangedEvent();
        }

        public void TriggerUdpXmlSettingsChangedEvent()
        {
            if (OnUdpXmlSettingsChangedEvent != null)
            {
                OnUdpXmlSettingsChangedEvent(this);
            }
        }

        private void RenroVex_Load(object sender, EventArgs e)
        {
        }

        public UdpDataPresentPanel GetUDPDataPresentPanel()
        {
            return mUdpDataPresentPanel;
        }

        public void SetEngId(int id)
        {
            m_engID = id;
        }

        public int GetEngID()
        {
            return m_engID;
        }

        /// <summary>
        /// The tip text is always replaced, but the redraw and change event happen only when the
        /// enabled flag flips, so new text set while tips are already on appears on the next
        /// repaint.
        /// </summary>
        private void SetNeedToDrawTips(bool need, String tips)
        {
            mInfo.mTipStr = tips;
            if (mInfo.mIsTipEnabled != need)
            {
                mInfo.mIsTipEnabled = need;
                UpdateGui();
            }
        }

        public void ShowText(String text, Point location)
        {
            mUdpDataPresentPanel.ShowText(text, location);
        }

        /// <summary>
        /// Writes Info.mLastCountingId directly.
        /// </summary>
        public void SetMaxZoneID(int zoneID)
        {
            mInfo.mLastCountingId = zoneID;
        }

        public void SetShowZoneLineCountingValue(Boolean show)
        {
            mUdpDataPresentPanel.IsShowCountingValue = show;
        }

        public void SetSelectedZoneObject(int id)
        {
            mUdpDataPresentPanel.SetSelectedZoneObject(id);
        }

        public void SetDrawObjectWaterMark(Boolean draw)
        {
            mUdpDataPresentPanel.DrawObjectWaterMarking = draw;
        }

        private void addNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mUdpDataPresentPanel.addNode(mRightClickPos);
        }

        private void removeNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mUdpDataPresentPanel.removeSelectedNode();
        }

        /// <summary>
        /// Unlike the Delete key, this removes without asking. It relies on setupMenu showing the
        /// item only while a zone is selected.
        /// </summary>
        private void toolStripMenuItemRemove_Click(object sender, EventArgs e)
        {
            mUdpDataPresentPanel.removeZone(mInfo.mSelectedZone);
            TriggerUdpXmlSettingsChangedEvent();
        }

        /// <summary>
        /// The redraw and settings event happen before mIsNeedAdjustHumanCoord is set, so code they
        /// trigger still sees the previous flag value.
        /// </summary>
        public void updateCalibration()
        {
            mUdpDataPresentPanel.updateGui();
            TriggerUdpXmlSettingsChangedEvent();
            mInfo.mIsNeedAdjustHumanCoord = true;
        }

        public void setMode(int mode)
        {
            mUdpDataPresentPanel.setMode(mode);
        }
    }
}
