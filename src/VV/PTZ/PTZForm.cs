/*
 * Runs a floating pan-tilt-zoom control panel. It does not move the camera itself: mouse presses
 * on its buttons, toggles and sliders become events for a subscriber. The buttons are held in
 * arrays whose order matches the enum values and the numbers sent out, so a shared handler finds
 * the sender's position and raises its event with that number. SetUpdateGUIByFunctionSupported
 * decides which controls are usable: it resets everything through ResetGUIToDefaultValue, asks
 * GetIsFeatureSupport about each control, then repaints the icons in UpdateImage. SetTxerType and
 * SetCamInfo should run before that update, because it reads the transmitter type and the stored
 * title. Closing the form only hides it until CloseForm has been called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarraRexControlGlobal;
using CalroZa;
using GarraRex.Objects;

namespace VV.PTZ
{
    public partial class PTZForm : Form
    {

        #region Enum
        /// <summary>
        /// Lens and cleaning actions raised by the settings group. Each handler passes its own
        /// fixed member, never an array position.
        /// </summary>
        public enum AdditionalBasicOperation
        {
            FocusNear = 0,
            FocusFar = 1,
            OpenIris = 2,
            CloseIris = 3,
            Wiper = 4,
            Washer = 5,
        }

        /// <summary>
        /// Members 0 to 7 must keep the same order as m_ptzControlBtnList, because the direction
        /// handlers cast the array position straight to this enum. For example, position 6 is
        /// buttonBasicRightUp and casts to RightUp. ZoomIn and ZoomOut are raised only by their own
        /// handlers.
        /// </summary>
        public enum BasicOperation
        {
            Up = 0, 
            Down = 1, 
            Left = 2, 
            Right = 3,
            LeftUp = 4, 
            LeftDown = 5, 
            RightUp = 6,
            RightDown = 7,
            ZoomIn = 8, 
            ZoomOut = 9,
        }

        /// <summary>
        /// A press and its release let the subscriber start a continuous move on MouseDown and end
        /// it on MouseUp. Latching toggles send MouseDown when checked and MouseUp when unchecked.
        /// </summary>
        public enum MouseAction
        {
            MouseUp = 0, 
            MouseDown = 1
        }

        /// <summary>
        /// Sent with OnPatrolEvent: NormalPatrol goes with the patrol number 1 to 4, and StopPatrol
        /// always goes with 0.
        /// </summary>
        public enum PatrolAction
        {
            NormalPatrol = 0, 
            StopPatrol = 1
        }

        /// <summary>
        /// Both sliders share OnSpeedChangedEvent, so this tells the subscriber which one moved.
        /// </summary>
        public enum SpeedTypes
        {
            PAN = 0, 
            TILT = 1
        }
        #endregion Enum

        #region Delegate
        /// <summary>
        /// index is 1 to 4 for a started patrol and 0 for a stop; the mouse action is always
        /// MouseUp.
        /// </summary>
        public delegate void PatrolEvent(int index, MouseAction mouseAction, PatrolAction patrolAction);
        /// <summary>
        /// index is the zero-based position 0 to 15 of the edit button. isAdd false means delete.
        /// </summary>
        public delegate void EditPatrolEvent(int index, bool isAdd);
        /// <summary>
        /// index is 1 to 10: 1 to 5 are the momentary buttons and 6 to 10 are the latching toggles.
        /// </summary>
        public delegate void AuxEvent(int index, MouseAction mouseAction);
        /// <summary>
        /// index is 1-based: 1 to 16 from the grids, 1 to 128 from the combo boxes. Recall comes
        /// from the preset group and Set comes from the program-preset page.
        /// </summary>
        public delegate void PresetEvent(int index, MouseAction mouseAction, SDKContainer.PresetControlTypes presetControlType);
        public delegate void BasicOperationEvent(BasicOperation basicOperation, MouseAction mouseAction);
        public delegate void SpeedChangedEvent(SpeedTypes speedType, SDKContainer.PTZSpeed ptzSpeed);
        public delegate void DewellLevelChangeEvent(SDKContainer.PTZDwellLevel ptzDewellLevel);
        public delegate void AdditionalBasicOperationEvent(AdditionalBasicOperation additionalBasicOperation, MouseAction mouseAction);
        public delegate void OnAutoCheckChangedEvent(object sender,bool start);
        public delegate void TourCheckChangedEvent(object sender, bool start);
        /// <summary>
        /// featureSupport arrives set to true, so a subscriber that does not assign it reports the
        /// feature as supported.
        /// </summary>
        public delegate void GetIsFeatureSupportEvent(int type, int subCode, int subType,ref bool featureSupport);
        /// <summary>
        /// The first argument is the combo's SelectedIndex, 0 to 3, not a 1-based number. The three
        /// lists come from FormPatrolAdd.GetValue.
        /// </summary>
        public delegate void TvtProgramPatrolEvent(int comboBoxJNPatrolIndex, List<int> presetIdx, List<int> dwellSpeedIdx, List<int> dwellTimeIdx);
        #endregion

        #region Event
        public event PatrolEvent OnPatrolEvent;
        public event EditPatrolEvent OnEditPatrolEvent;
        public event AuxEvent OnAuxEvent;
        public event PresetEvent OnPresetEvent;
        public event BasicOperationEvent OnBasicOperationEvent;
        public event SpeedChangedEvent OnSpeedChangedEvent;
        public event DewellLevelChangeEvent OnDewellLevelChangeEvent;
        public event AdditionalBasicOperationEvent OnAdditionalBasicOperationEvent;
        public event OnAutoCheckChangedEvent OnOnAutoCheckChangedEvent;
        public event TourCheckChangedEvent OnTourCheckChangedEvent;
        public event GetIsFeatureSupportEvent OnGetIsFeatureSupportEvent;
        public event TvtProgramPatrolEvent OnTvtProgramPatrolEvent;
        #endregion

        #region Private Members
        /// <summary>
        /// Holds the "site - camera" title so ResetGUIToDefaultValue can restore it or append the
        /// not-supported suffix.
        /// </summary>
        private string m_siteNameInfo = "";
        #endregion Private Members

        #region PTZFunctionList
        /// <summary>
        /// Position i is patrol number i+1 in OnPatrolEvent and subType i in the Patrol feature
        /// checks.
        /// </summary>
        Button[] m_patrolBtnList;

        /// <summary>
        /// Recall grid: position i sends preset i+1, so btnPreset16 sends 16.
        /// </summary>
        Button[] m_presetBtnList;

        /// <summary>
        /// Program grid: same numbering as the recall grid, but each press sends Set.
        /// </summary>
        Button[] m_presetProgramBtnList;

        /// <summary>
        /// Edit grid: the position itself, 0 to 15, is sent to OnEditPatrolEvent.
        /// </summary>
        Button[] m_patrolEditBtnList;

        /// <summary>
        /// Holds Buttons and CheckBoxes together. The handlers filter by type before matching the
        /// sender, so position i always yields aux number i+1 whichever control type raised it.
        /// </summary>
        Control[] m_auxCtrl;

        /// <summary>
        /// Order tied to BasicOperation members 0 to 7; also paired by index with m_ptzImage.
        /// </summary>
        Button[] m_ptzControlBtnList;

        /// <summary>
        /// Paired by index with m_additionalBasicOperationImage. This order differs from the
        /// AdditionalBasicOperation enum and is used only to swap images.
        /// </summary>
        Button[] m_additionalBasicOperationButton;
        #endregion

        /// <summary>
        /// True while the panel is expanded. It starts false, which matches the compact size set in
        /// the constructor.
        /// </summary>
        bool isAddClick;
        /// <summary>
        /// One flag per aux slot, filled from SetAuxName's isEmptyName.
        /// </summary>
        bool[] m_additionList;
        /// <summary>
        /// The three pages that are added or removed according to support. The program-preset page
        /// is not listed, so it always stays.
        /// </summary>
        TabPage[] m_tabPageList;
        /// <summary>
        /// The colour images are captured once, so UpdateImage always greys from the original and
        /// never from an already greyed image.
        /// </summary>
        Image[] m_ptzImage;
        Image[] m_additionalBasicOperationImage; 
        Image m_checkBoxAutoImage;

        /// <summary>
        /// Read by SetUpdateGUIByFunctionSupported. TxerType_VTT_0940SIJN switches the aux set,
        /// wiper and washer, the tour toggle and the patrol-edit panel.
        /// </summary>
        TxerTypes m_txerType;
        /// <summary>
        /// When set, the aux buttons send no MouseUp, and with the VTT type the tour and auto
        /// toggles are disabled. The value is also handed to FormPatrolAdd.
        /// </summary>
        bool m_isMP;

        public PTZForm(Point ownerLocation, Size ownerSize)
        {
            // Must run first: the arrays below capture the designer's controls and cache their
            // images.
            InitializeComponent();
            #region CreateControlArray
            m_patrolBtnList = new Button[]{btnPatrol1, btnPatrol2, btnPatrol3, btnPatrol4};

            m_presetBtnList = new Button[]{btnPreset1, btnPreset2, btnPreset3, btnPreset4, btnPreset5, btnPreset6, btnPreset7, btnPreset8, 
                                           btnPreset9, btnPreset10, btnPreset11, btnPreset12, btnPreset13, btnPreset14, btnPreset15, btnPreset16,};

            m_presetProgramBtnList = new Button[]{btnProgramPreset1, btnProgramPreset2, btnProgramPreset3, btnProgramPreset4, btnProgramPreset5, btnProgramPreset6, btnProgramPreset7, btnProgramPreset8, 
                                                  btnProgramPreset9, btnProgramPreset10, btnProgramPreset11, btnProgramPreset12, btnProgramPreset13, btnProgramPreset14, btnProgramPreset15, btnProgramPreset16,};

            m_patrolEditBtnList = new Button[] { buttonPatrolEdit1, buttonPatrolEdit2, buttonPatrolEdit3, buttonPatrolEdit4, buttonPatrolEdit5, buttonPatrolEdit6, 
                                                 buttonPatrolEdit7, buttonPatrolEdit8, buttonPatrolEdit9, buttonPatrolEdit10, buttonPatrolEdit11, buttonPatrolEdit12,
                                                 buttonPatrolEdit13, buttonPatrolEdit14, buttonPatrolEdit15, buttonPatrolEdit16};

            m_auxCtrl = new Control[]{btnAux1, btnAux2, btnAux3, btnAux4, btnAux5, checkBoxAux6,checkBoxAux7, checkBoxAux8, checkBoxAux9, checkBoxAux10};

            m_ptzControlBtnList = new Button[]{btnBasicUp, btnBasicDown, btnBasicLeft, btnBasicRight, buttonBasicLeftUp, buttonBasicLeftDown, 
                                               buttonBasicRightUp, buttonBasicRightDown};

            //BackgroudImage Buffer
            m_checkBoxAutoImage = checkBoxAuto.BackgroundImage;
            // Read before any greying happens, so these are the designer's colour versions.
            m_ptzImage = new Image[] { btnBasicUp.Image, btnBasicDown.Image, btnBasicLeft.Image, btnBasicRight.Image,
                buttonBasicLeftUp.Image, buttonBasicLeftDown.Image, buttonBasicRightUp.Image, buttonBasicRightDown.Image };

            m_additionalBasicOperationButton = new Button[] { buttonFocusFar, buttonFocusNear, buttonOpenIris,
                                                                buttonCloseIris,buttonWasher,buttonWiper };
            m_additionalBasicOperationImage = new Image[] { buttonFocusFar.Image, buttonFocusNear.Image, buttonOpenIris.Image,
                                                            buttonCloseIris.Image,buttonWasher.Image,buttonWiper.Image};
            

            // Ten slots, one for each entry in m_auxCtrl.
            m_additionList = new bool[10];
            #endregion

            // The form caption is translated separately from the child controls. Tooltips are not
            // control Text, so SetToolTip translates its own strings.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);

            // Set Tooltip
            SetToolTip();

            // The centring uses Width and Height as they are at this moment, before the compact
            // size below is applied. Resizing afterwards keeps the top-left corner where it is.
            SetPosition(ownerLocation, ownerSize);

            // The compact size shows the direction pad, zoom buttons, toggles, the preset group
            // and the expand button. buttonEnlarge_Click widens the form to 878 to reveal the
            // settings group and the tabs.
            Size = new Size(370, 224);

            //Tabcontrol list
            m_tabPageList = new TabPage[]{tabPagRecallPatrl,tabPagEditPatrl,tabPageAdditionals};

            #region all recall Preset value in ComboBox

            // The combos list "1" to "128". SelectedIndex 16 shows "17", and a recall then sends
            // 17 because handlers add 1 to the index.
            int presetSize = 128;
            string[] presetString = new string[presetSize];
            for (int i = 0; i < presetString.Length; i++)
            {
                presetString[i] = (i + 1).ToString();
            }
            comboBoxAllRecallPreset.Items.AddRange(presetString);
            comboBoxAllRecallPreset.SelectedIndex = 16;
            comboBoxAllProgramReset.Items.AddRange(presetString);
            comboBoxAllProgramReset.SelectedIndex = 16;
            // Fill stretches the edit panel over the whole Edit patrol page instead of keeping its
            // designer size.
            panelGarraRexEditPatrol.Dock = DockStyle.Fill;
            // Defaults the patrol choice to "1", so btnJNPatrolSet sends 0 rather than -1 from an
            // empty selection.
            comboBoxJNPatrolIndex.SelectedIndex = 0;
            #endregion
        }

        #region SetToolTip
        /// <summary>
        /// Tooltips for the icon buttons and the auto toggle, which show no text of their own.
        /// </summary>
        private void SetToolTip()
        {
            toolTip.SetToolTip(buttonWasher, LangTranslationLib.LangTranslator.Translate("Washer"));
            toolTip.SetToolTip(buttonWiper, LangTranslationLib.LangTranslator.Translate("Wiper"));

            toolTip.SetToolTip(checkBoxAuto, LangTranslationLib.LangTranslator.Translate("Auto Pan"));

            toolTip.SetToolTip(buttonFocusFar, LangTranslationLib.LangTranslator.Translate("Focus far"));
            toolTip.SetToolTip(buttonFocusNear, LangTranslationLib.LangTranslator.Translate("Focus near"));
            toolTip.SetToolTip(buttonOpenIris, LangTranslationLib.LangTranslator.Translate("Iris open"));
            toolTip.SetToolTip(buttonCloseIris, LangTranslationLib.LangTranslator.Translate("Iris close"));
        }
        #endregion SetToolTip

        /// <summary>
        /// Centres the form over the owner's rectangle. Example: owner at (100, 50), size 1000x600,
        /// form 370x224 gives X = 100 + 315 = 415 and Y = 50 + 188 = 238.
        /// </summary>
        public void SetPosition(Point ownerLocation, Size ownerSize)
        {
            // Manual is needed; otherwise the designer's CenterParent start position would replace
            // this Location when the form is shown.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(ownerLocation.X + (ownerSize.Width - this.Width) / 2, ownerLocation.Y + (ownerSize.Height - this.Height) / 2);
        }

        /// <summary>
        /// The stored text is reused by every later ResetGUIToDefaultValue call, so set it before
        /// updating the GUI.
        /// </summary>
        public void SetCamInfo(string siteName, string camName)
        {
            m_siteNameInfo = siteName + " - " + camName;
            lblName.Text = m_siteNameInfo;
        }

        /// <summary>
        /// Enum values become slider positions in the designer range 0 to 4. A value outside
        /// Minimum..Maximum makes TrackBar throw ArgumentOutOfRangeException. A changed value
        /// raises ValueChanged, which sends OnSpeedChangedEvent back out.
        /// </summary>
        public void SetSpeedValue(SDKContainer.PTZSpeed panSpeed, SDKContainer.PTZSpeed tiltSpeed)
        {
            trackBarPanSpeed.Value = (int)panSpeed;
            trackBarTiltSpeed.Value = (int)tiltSpeed;           
        }

        /// <summary>
        /// The enum value is cast straight to the slider position; the designer range is 0 to 4.
        /// </summary>
        public void SetDwellValue(SDKContainer.PTZDwellLevel dwellLevel)
        {
            trackBarDewelLevel.Value = (int)dwellLevel;
        }

        /// <summary>
        /// index is 1-based: index 3 writes slot 2, which is btnAux3. An index of 0 or above 10
        /// matches no slot, so nothing changes.
        /// </summary>
        public void SetAuxName(int index, string name, bool isEmptyName)
        {
            for (int i = 0; i < m_auxCtrl.Length; i++)
            {
                if (i == index - 1)
                {
                    m_auxCtrl[i].Text = name;
                    m_additionList[i] = isEmptyName;
                }
            }
        }

        /// <summary>
        /// Only the VTT type relabels the aux controls: slot 0 becomes "OSD" and slot i becomes "A"
        /// + (i+1), for example slot 4 becomes "A5". This overwrites names set earlier by
        /// SetAuxName. Other types keep their labels.
        /// </summary>
        public void SetTxerType(TxerTypes txerType, bool isMP)
        {
            m_isMP = isMP;
            
            m_txerType = txerType;
            if (txerType == TxerTypes.TxerType_VTT_0940SIJN)
            {
                for (int i = 0; i < m_auxCtrl.Length; i++)
                {
                    string sAuxText = "A"+(i+1);
                    if (i == 0)
                    {
                        sAuxText = "OSD";
                    }   
                    
                    m_auxCtrl[i].Text = sAuxText;
                }              
            }
        }

        #region Private Button Control Function

        private void btnPatrol1_MouseDown(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Starts patrol i+1 on release. The break sits inside the subscriber check, so without a
        /// subscriber the loop keeps scanning, but nothing else can match.
        /// </summary>
        private void btnPatrol1_MouseUp(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < m_patrolBtnList.Length; i++)
            {
                if (m_patrolBtnList[i] == (Button)sender)
                {
                    // The dwell time is locked while a patrol runs; btnStopPatrol_MouseUp unlocks
                    // it.
                    trackBarDewelLevel.Enabled = false;
                    if (OnPatrolEvent != null)
                    {
                        OnPatrolEvent(i + 1,MouseAction.MouseUp,PatrolAction.NormalPatrol);
                        break;
                    }
                }
            }

            // Runs even if the sender matched no entry, so stopping is always possible after a
            // press.
            btnStopPatrol.Enabled = true;
            trackBarDewelLevel.Enabled = false;
        }

        private void btnStopPatrol_MouseDown(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Re-enables each patrol button by its recall support (Patrol subcode 2), then reports a
        /// stop with index 0.
        /// </summary>
        private void btnStopPatrol_MouseUp(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < m_patrolBtnList.Length; i++)
            {
                m_patrolBtnList[i].Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Patrol, 2, i);
            }
            trackBarDewelLevel.Enabled = true;

            if (OnPatrolEvent != null)
            {
                OnPatrolEvent(0,MouseAction.MouseUp,PatrolAction.StopPatrol);
            }
        }

        /// <summary>
        /// Handles only the Button entries, slots 1 to 5. The toggles raise their events from
        /// checkBoxAux6_CheckedChanged instead.
        /// </summary>
        private void btnAux1_MouseDown(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < m_auxCtrl.Length; i++)
            {
                if (m_auxCtrl[i] is Button )
                {
                    Button btn = (Button)m_auxCtrl[i];
                    if (btn == (Button)sender)
                    {
                        if (OnAuxEvent != null)
                        {
                            OnAuxEvent(i + 1, MouseAction.MouseDown);
                        }
                        return;
                    }
                }
            }
        }
        private void btnAux1_MouseUp(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < m_auxCtrl.Length; i++)
            {
                if (m_auxCtrl[i] is Button)
                {
                    Button btn = (Button)m_auxCtrl[i];
                    // With m_isMP set, no entry satisfies the condition, so the subscriber sees
                    // only the press for the momentary aux buttons.
                    if (btn == (Button)sender && !m_isMP)
                    {
                        if (OnAuxEvent != null)
                        {
                            OnAuxEvent(i + 1, MouseAction.MouseUp);
                        }
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// The recall grid sends Recall on press only; the release raises nothing.
        /// </summary>
        private void btnPreset1_MouseDown(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < m_presetBtnList.Length; i++)
            {
                if (m_presetBtnList[i] == (Button)sender)
                {
                    if (OnPresetEvent != null)
                    {
                        SDKContainer.PresetControlTypes presetControlType = SDKContainer.PresetControlTypes.Recall;
                        OnPresetEvent(i + 1, MouseAction.MouseDown, presetControlType);
                    }
                    return;
                }
            }
        }

        private void btnPreset1_MouseUp(object sender, MouseEventArgs e)
        {

        }
        #endregion
        

        private void PTZForm_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Zoom runs from press to release: each button raises its own BasicOperation on MouseDown
        /// and again on MouseUp.
        /// </summary>
        private void btnBasicZoomIn_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnBasicOperationEvent != null)
            {
                OnBasicOperationEvent(BasicOperation.ZoomIn,MouseAction.MouseDown);
            }
        }

        private void btnBasicZoomIn_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnBasicOperationEvent != null)
            {
                OnBasicOperationEvent(BasicOperation.ZoomIn,MouseAction.MouseUp);
            }
        }

        private void btnBasicZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnBasicOperationEvent != null)
            {
                OnBasicOperationEvent(BasicOperation.ZoomOut,MouseAction.MouseDown);
            }
        }

        private void btnBasicZoomOut_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnBasicOperationEvent != null)
            {
                OnBasicOperationEvent(BasicOperation.ZoomOut,MouseAction.MouseUp);
            }
        }
        #region SpeedTrackBar Event
        /// <summary>
        /// The slider position 0 to 4 is cast to PTZSpeed. This fires for user moves and for
        /// SetSpeedValue alike.
        /// </summary>
        private void trackBarPanSpeed_ValueChanged(object sender, EventArgs e)
        {
            if (OnSpeedChangedEvent != null)
            {
                OnSpeedChangedEvent(SpeedTypes.PAN, (SDKContainer.PTZSpeed)trackBarPanSpeed.Value);
            }
        }
        private void trackBarTiltSpeed_ValueChanged(object sender, EventArgs e)
        {
            if (OnSpeedChangedEvent != null)
            {
                OnSpeedChangedEvent(SpeedTypes.TILT, (SDKContainer.PTZSpeed)trackBarTiltSpeed.Value);
            }
        }
        #endregion       

        /// <summary>
        /// Stays false until CloseForm runs. Until then a user close only hides the form, so the
        /// same instance keeps its state and can be shown again.
        /// </summary>
        bool m_isClosingForm = false;
        private void PTZForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hides the form in every case. Once m_isClosingForm is true the close is no longer
            // cancelled and proceeds.
            e.Cancel = !m_isClosingForm;
            this.Visible = false;
        }

        /// <summary>
        /// Only sets the flag. The owner must still call Close for the form to actually close.
        /// </summary>
        public void CloseForm()
        {
            m_isClosingForm = true;
        }

        public void SetSiteType(GarraRex.Objects.SiteType siteType)
        {
        }

        /// <summary>
        /// Every program button is disabled during the scan, and the one that matches sends Set.
        /// One press therefore stores one preset, and Program must be pressed again before the
        /// next.
        /// </summary>
        private void btnProgramPreset1_MouseDown(object sender, MouseEventArgs e)
        {
            buttonProgramPresetStart.Enabled = true;
            for (int i = 0; i < m_presetProgramBtnList.Length; i++)
            {
                m_presetProgramBtnList[i].Enabled = false;
                if (m_presetProgramBtnList[i] == (Button)sender)
                {
                    if (OnPresetEvent != null)
                    {
                        SDKContainer.PresetControlTypes presetControlType = SDKContainer.PresetControlTypes.Set;
                        OnPresetEvent(i + 1, MouseAction.MouseDown, presetControlType);
                    }
                }
            }
        }

        /// <summary>
        /// Each lens and cleaning handler below raises its own fixed AdditionalBasicOperation, with
        /// MouseDown on press and MouseUp on release.
        /// </summary>
        private void buttonWasher_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.Washer, MouseAction.MouseDown);
            }
        }

        private void buttonWasher_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.Washer, MouseAction.MouseUp);
            }
        }

        private void buttonWiper_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.Wiper, MouseAction.MouseDown);
            }
        }

        private void buttonWiper_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.Wiper, MouseAction.MouseUp);
            }
        }

        private void buttonOpenIris_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.OpenIris, MouseAction.MouseDown);
            }
        }

        private void buttonOpenIris_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.OpenIris, MouseAction.MouseUp);
            }
        }

        private void buttonCloseIris_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.CloseIris, MouseAction.MouseDown);
            }
        }

        private void buttonCloseIris_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.CloseIris, MouseAction.MouseUp);
            }
        }

        private void buttonFocusNear_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.FocusNear, MouseAction.MouseDown);
            }
        }

        private void buttonFocusNear_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.FocusNear, MouseAction.MouseUp);
            }
        }

        private void buttonFocusFar_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.FocusFar, MouseAction.MouseDown);
            }
        }

        private void buttonFocusFar_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnAdditionalBasicOperationEvent != null)
            {
                OnAdditionalBasicOperationEvent(AdditionalBasicOperation.FocusFar, MouseAction.MouseUp);
            }
        }   

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checking Add enables each edit button whose slot supports adding (Patrol subcode 0).
        /// Unchecking disables the whole grid.
        /// </summary>
        private void checkBoxPatrolEditAdd_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_patrolEditBtnList.Length; i++)
            {
                bool baddPatrol = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Patrol, 0, i);
                m_patrolEditBtnList[i].Enabled = (checkBoxPatrolEditAdd.Checked == false? false : baddPatrol);               
            }

            // Delete is usable only while Add is unchecked, so the two modes exclude each other.
            checkBoxPatrolEditDelete.Enabled = (checkBoxPatrolEditAdd.Checked == false && CheckDelPatrolButtonEnable());           
        }

        /// <summary>
        /// Add or delete is chosen from whether the Delete toggle is enabled. While Add is checked,
        /// Delete is disabled, so a click adds. While Delete is checked, its own handler leaves it
        /// enabled, so a click deletes. The zero-based position is sent.
        /// </summary>
        private void buttonPatrolEdit1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_patrolEditBtnList.Length; i++)
            {
                if ((Button)sender == m_patrolEditBtnList[i])
                {
                    if (OnEditPatrolEvent != null)
                    {
                        if (checkBoxPatrolEditDelete.Enabled == true)
                        {
                            OnEditPatrolEvent(i, false);
                        }
                        else
                        {
                            OnEditPatrolEvent(i, true);
                        }                        
                    }
                    break;
                }
            }

            // Setting Checked to false fires the CheckedChanged handlers, which recompute the
            // other toggle's Enabled. Both toggles end up usable wherever their feature exists.
            checkBoxPatrolEditDelete.Enabled = CheckDelPatrolButtonEnable();
            checkBoxPatrolEditDelete.Checked = false;
            checkBoxPatrolEditAdd.Enabled = CheckAddPatrolButtonEnable();
            checkBoxPatrolEditAdd.Checked = false;

            // Clears the grid even when neither toggle was checked, in which case no handler
            // fired.
            for (int i = 0; i < m_patrolEditBtnList.Length; i++)
            {
                m_patrolEditBtnList[i].Enabled = false;
            }            
        }

        /// <summary>
        /// Mirrors the Add handler, using delete support (Patrol subcode 1) and locking Add while
        /// Delete is checked.
        /// </summary>
        private void checkBoxPatrolEditDelete_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_patrolEditBtnList.Length; i++)
            {
                bool bDelPatroll = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Patrol, 1, i);
                m_patrolEditBtnList[i].Enabled = (checkBoxPatrolEditDelete.Checked == false? false : bDelPatroll);
            }

            checkBoxPatrolEditAdd.Enabled = (checkBoxPatrolEditDelete.Checked == false && CheckAddPatrolButtonEnable());          
        }

        /// <summary>
        /// Latching aux toggles, slots 6 to 10: checked sends MouseDown and turns yellow; unchecked
        /// sends MouseUp and clears the colour.
        /// </summary>
        private void checkBoxAux6_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_auxCtrl.Length; i++)
            {
                if (m_auxCtrl[i] is CheckBox)
                {
                    CheckBox chk = (CheckBox)m_auxCtrl[i];
                    // Without a subscriber, the colour is not changed either.
                    if (chk == (CheckBox)sender && OnAuxEvent != null)
                    {
                        if (chk.Checked == true)
                        {
                            chk.BackColor = Color.Yellow;
                            OnAuxEvent(i + 1, MouseAction.MouseDown);
                        }
                        else
                        {
                            chk.BackColor = Color.Transparent;
                            OnAuxEvent(i + 1, MouseAction.MouseUp);
                        }

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Switches between the compact 370-wide view and the full 878-wide view, and swaps the
        /// icon between plus and minus to match.
        /// </summary>
        private void buttonEnlarge_Click(object sender, EventArgs e)
        {
            isAddClick = !isAddClick;
            tabControlAdditonalInfo.Visible = isAddClick;
            groupBoxSettings.Visible = isAddClick;

            if (isAddClick == true)
            {
                Size = new Size(878, 224);
                buttonEnlarge.BackgroundImage = VV.Properties.Resources.minor;
            }
            else
            {
                Size = new Size(370, 224);
                buttonEnlarge.BackgroundImage = VV.Properties.Resources.plus;
            }
        }
        
        private void buttonAuto_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// By the time Click fires, the CheckBox has already toggled Checked, so the value sent is
        /// the new state.
        /// </summary>
        private void checkBoxAuto_Click(object sender, EventArgs e)
        {
            if (checkBoxAuto.Checked)
            {
                checkBoxAuto.BackColor = Color.Yellow;
            }
            else
            {
                checkBoxAuto.BackColor = Color.Transparent;
            }

            if (OnOnAutoCheckChangedEvent != null)
            {
                OnOnAutoCheckChangedEvent(this, checkBoxAuto.Checked);
            }
        }

        /// <summary>
        /// Opens a programming round: each grid slot is enabled by Set support (Preset subcode 0),
        /// along with the combo and its Set button, while Program itself is locked.
        /// </summary>
        private void buttonProgramPresetStart_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_presetProgramBtnList.Length; i++)
            {
                m_presetProgramBtnList[i].Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Preset, 0, i);                
            }

            comboBoxAllProgramReset.Enabled = true;
            btnProgramPreset.Enabled = true;
            buttonProgramPresetStart.Enabled = false;
        }

        /// <summary>
        /// The slider position is cast to PTZDwellLevel and sent to the subscriber.
        /// </summary>
        private void trackBarDewelLevel_ValueChanged(object sender, EventArgs e)
        {
            if (OnDewellLevelChangeEvent != null)
            {
                OnDewellLevelChangeEvent((SDKContainer.PTZDwellLevel)trackBarDewelLevel.Value);
            }
        }

        /// <summary>
        /// Returns true when nothing is subscribed. type passes through Int16 and is widened to int
        /// for the delegate. subType is the array position, so (Patrol, 2, 3) gates btnPatrol4.
        /// </summary>
        public bool GetIsFeatureSupport(PTZFunctionList.PTZFunctionType type,int subCode,int subType)
        {
            if (OnGetIsFeatureSupportEvent != null)
            {
                bool supported = true;
                OnGetIsFeatureSupportEvent((Int16)type, subCode, subType,ref supported);
                return supported;
            }
            return true;
        }

        private void btnPatrol1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Finds the sender in m_ptzControlBtnList and sends its position cast to BasicOperation.
        /// The release handler below works the same way.
        /// </summary>
        private void buttonBasicLeftUp_MouseDown(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < m_ptzControlBtnList.Length; i++)
            {
                if (m_ptzControlBtnList[i] != null)
                {
                    Button btn = (Button)m_ptzControlBtnList[i];
                    if (btn == (Button)sender)
                    {
                        if (OnBasicOperationEvent != null)
                        {
                            OnBasicOperationEvent((BasicOperation)i, MouseAction.MouseDown);
                        }
                        return;
                    }
                }
            }
        }

        private void buttonBasicLeftUp_MouseUp(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < m_ptzControlBtnList.Length; i++)
            {
                if (m_ptzControlBtnList[i] != null)
                {
                    Button btn = (Button)m_ptzControlBtnList[i];
                    if (btn == (Button)sender)
                    {
                        if (OnBasicOperationEvent != null)
                        {
                            OnBasicOperationEvent((BasicOperation)i, MouseAction.MouseUp);
                        }
                        return;
                    }
                }
            }
        }
        #region UpdateGUI
        /// <summary>
        /// The try block covers all steps, so an exception stops the update partway and the
        /// exception is not passed on.
        /// </summary>
        public void SetUpdateGUIByFunctionSupported(SiteType siteType, bool isSupportPTZ)
        {
            try
            {
                if (isSupportPTZ)
                {
                    // Starts from all enabled, so the checks below only need to narrow things
                    // down.
                    ResetGUIToDefaultValue(true);
                   
                    // Only GarraRex sites get per-feature checks. Other site types keep the
                    // straight directions, zoom, presets and speed from the reset; their extras
                    // are disabled and the three tabs are removed.
                    if (siteType == SiteType.GarraRex)
                    {
                        //Basic Function list
                        btnBasicLeft.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 0, 0);
                        // PanTilt subcodes as used here: 0 is horizontal (0 left, 1 right, 3
                        // auto), 1 is vertical (0 up, 1 down), and 2 is diagonal (0 left-up, 1
                        // right-up, 2 left-down, 3 right-down).
                        btnBasicRight.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 0, 1);
                        checkBoxAuto.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 0, 3);
                        btnBasicUp.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 1, 0);
                        btnBasicDown.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 1, 1);
                        buttonBasicLeftUp.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 2, 0);
                        buttonBasicLeftDown.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 2, 2);
                        buttonBasicRightUp.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 2, 1);
                        buttonBasicRightDown.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.PanTilt, 2, 3);
                        //ZoomIn , ZoomOut
                        btnBasicZoomOut.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.LenAndZoom, 0, 1);
                        btnBasicZoomIn.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.LenAndZoom, 0, 0);
                        //Iris
                        buttonCloseIris.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.LenAndZoom, 1, 1);
                        buttonOpenIris.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.LenAndZoom, 1, 0);
                        //FocusFar /Focusnear
                        buttonFocusFar.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.LenAndZoom, 2, 1);
                        buttonFocusNear.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.LenAndZoom, 2, 0);

                        //iWasher/Wiper
                        if (m_txerType != TxerTypes.TxerType_VTT_0940SIJN)
                        {
                            // Wiper and washer follow their support checks except on the VTT type,
                            // where both are forced off.
                            buttonWasher.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.EnviromentWiperWasher, 0, 1);
                            buttonWiper.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.EnviromentWiperWasher, 0, 0);
                        }
                        else
                        {
                            buttonWasher.Enabled = false;
                            buttonWiper.Enabled = false;
                        }
                        //Preset
                        for (int i = 0; i < m_presetBtnList.Length; i++)
                        {
                            m_presetBtnList[i].Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Preset, 1, i);
                        }
                        // Program is enabled if any of the 16 slots supports Set. The individual
                        // slots are checked again when Program is pressed.
                        bool isProgramPresetSupported = false;
                        for (int i = 0; i < m_presetProgramBtnList.Length; i++)
                        {
                            if (GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Preset, 0, i))
                            {
                                isProgramPresetSupported = true;
                                break;
                            }
                        }
                        buttonProgramPresetStart.Enabled = isProgramPresetSupported;

                        //RecallPatrol
                        for (int i = 0; i < m_patrolBtnList.Length; i++)
                        {
                            m_patrolBtnList[i].Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Patrol, 2, i);
                            
                            if (m_patrolBtnList[i].Enabled == true)
                            {
                                // Stop and dwell are already enabled by the reset; these lines
                                // switch them on again but never off.
                                btnStopPatrol.Enabled = true;
                                trackBarDewelLevel.Enabled = true;
                            }
                        }

                        //EditPatrol
                        checkBoxPatrolEditAdd.Enabled = CheckAddPatrolButtonEnable();
                        checkBoxPatrolEditDelete.Enabled = CheckDelPatrolButtonEnable();

                        for (int i = 0; i < m_patrolBtnList.Length; i++)
                        {
                            m_patrolBtnList[i].Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Patrol, 2, i);
                            
                            if (m_patrolBtnList[i].Enabled == true)
                            {
                                btnStopPatrol.Enabled = true;
                                trackBarDewelLevel.Enabled = true;
                            }
                        }                       

                        //Speed
                        trackBarPanSpeed.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Speed, 0, 0);
                        // Both sliders are gated by the same Speed check.
                        trackBarTiltSpeed.Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Speed, 0, 0);

                        //Additional
                        if (m_txerType != TxerTypes.TxerType_VTT_0940SIJN)
                        {
                            //Aux
                            for (int i = 0; i < m_auxCtrl.Length; i++)
                            {                               
                                // Each aux slot follows its own Aux subcode 0 check, and the tour
                                // toggle stays hidden.
                                m_auxCtrl[i].Enabled = GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Aux, 0, i);
                            }
                            checkBoxTour.Visible = false;
                        }
                        else
                        {
                            for (int i = 0; i < m_auxCtrl.Length; i++)
                            {                              
                                // On the VTT type only slot 0, labelled OSD by SetTxerType, is
                                // usable, and the tour toggle is shown.
                                m_auxCtrl[i].Enabled = (i == 0 ? true : false);
                            }
                            checkBoxTour.Visible = true;
                        }

                        //Display Tab page
                        for (int i = 0; i < m_tabPageList.Length; i++)
                        {
                            // The Contains check avoids adding a page twice when the update runs
                            // again.
                            if (tabControlAdditonalInfo.Contains(m_tabPageList[i]) == false)
                            {
                                tabControlAdditonalInfo.TabPages.Add(m_tabPageList[i]);
                            }
                        }

                        if (m_txerType == TxerTypes.TxerType_VTT_0940SIJN)
                        {
                            // The VTT type hides the dwell slider and switches the edit panels.
                            // With m_isMP set, the tour and auto toggles are also disabled.
                            trackBarDewelLevel.Visible = false;
                            lblDwell.Visible = false;

                            panelJNKNEditPatrol.Visible = true;
                            panelGarraRexEditPatrol.Visible = false;

                            if (m_isMP)
                            {
                                checkBoxTour.Enabled = false;
                                checkBoxAuto.Enabled = false;
                            }
                        }
                        else
                        {
                            trackBarDewelLevel.Visible = true;
                            lblDwell.Visible = true;
                            panelGarraRexEditPatrol.Visible = true;
                            panelJNKNEditPatrol.Visible = false;
                        }
                    }
                    else
                    {
                        buttonBasicLeftUp.Enabled = false;
                        buttonBasicLeftDown.Enabled = false;
                        buttonBasicRightDown.Enabled = false;
                        buttonBasicRightUp.Enabled = false;
                        buttonFocusFar.Enabled = false;
                        buttonFocusNear.Enabled = false;
                        buttonOpenIris.Enabled = false;
                        buttonCloseIris.Enabled = false;
                        buttonWasher.Enabled = false;
                        buttonWiper.Enabled = false;
                        checkBoxAuto.Enabled = false;
                        checkBoxTour.Visible = false;

                        panelGarraRexEditPatrol.Visible = true;
                        panelJNKNEditPatrol.Visible = false;
                        //Remove all tab page
                        for (int i = 0; i < m_tabPageList.Length; i++)
                        {
                            if (tabControlAdditonalInfo.Contains(m_tabPageList[i]) == true)
                            {
                                tabControlAdditonalInfo.TabPages.Remove(m_tabPageList[i]);
                            }
                        }
                    }
                }
                else
                {
                    ResetGUIToDefaultValue(false);                    
                }

                // Runs on every path, so the icons always match the Enabled state just set.
                UpdateImage();
            }
            catch
            {

            }
        }

        /// <summary>
        /// True if any of the 16 edit slots supports adding (Patrol subcode 0); it stops at the
        /// first hit.
        /// </summary>
        private Boolean CheckAddPatrolButtonEnable()
        {
            for (int i = 0; i < m_patrolEditBtnList.Length; i++)
            {
                if (GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Patrol, 0, i))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan, but for delete support (Patrol subcode 1).
        /// </summary>
        private Boolean CheckDelPatrolButtonEnable()
        {
            for (int i = 0; i < m_patrolEditBtnList.Length; i++)
            {
                if (GetIsFeatureSupport(PTZFunctionList.PTZFunctionType.Patrol, 1, i))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets a base state. With false, the title becomes for example "Site - Cam1 (Not
        /// supported)" in grey. Patrol recall, the program and edit grids, and aux always start
        /// disabled here, whatever the argument.
        /// </summary>
        private void ResetGUIToDefaultValue(bool enabled)
        {
            if (enabled)
            {
                lblName.Text = m_siteNameInfo;
                lblName.ForeColor = Color.Black;
            }
            else
            {
                lblName.Text = m_siteNameInfo + " (" + LangTranslationLib.LangTranslator.Translate("Not supported")+")";
                lblName.ForeColor = Color.Gray;
            }

            for (int i = 0; i < m_ptzControlBtnList.Length; i++)
            {
                m_ptzControlBtnList[i].Enabled = enabled;
            }

            panelCircle.Enabled = enabled;
            checkBoxAuto.Enabled = enabled;
            btnBasicZoomOut.Enabled = enabled;
            btnBasicZoomIn.Enabled = enabled;
            buttonCloseIris.Enabled = enabled;
            buttonOpenIris.Enabled = enabled;
            // The tour toggle is always hidden here; SetUpdateGUIByFunctionSupported shows it only
            // for the VTT type.
            checkBoxTour.Visible = false;

            panelGarraRexEditPatrol.Visible = true;
            panelJNKNEditPatrol.Visible = false;

            buttonFocusFar.Enabled = enabled;
            buttonFocusNear.Enabled = enabled;
            buttonWasher.Enabled = enabled;
            buttonWiper.Enabled = enabled;
            trackBarPanSpeed.Enabled = enabled;
            trackBarTiltSpeed.Enabled = enabled;
            
            for (int i = 0; i < m_presetBtnList.Length; i++)
            {
                m_presetBtnList[i].Enabled = enabled;
            }

            buttonProgramPresetStart.Enabled = enabled;
            for (int i = 0; i < m_presetProgramBtnList.Length; i++)
            {
                m_presetProgramBtnList[i].Enabled = false;
            }
            comboBoxAllRecallPreset.Enabled = enabled;
            btnRecallPreset.Enabled = enabled;

            // Stop, dwell and the two edit toggles are enabled whatever the argument.
            trackBarDewelLevel.Enabled = true;
            btnStopPatrol.Enabled = true;
            for (int i = 0; i < m_patrolBtnList.Length; i++)
            {
                m_patrolBtnList[i].Enabled = false;
            }

            checkBoxPatrolEditAdd.Enabled = true;
            checkBoxPatrolEditDelete.Enabled = true;
            for (int i = 0; i < m_patrolEditBtnList.Length; i++)
            {
                m_patrolEditBtnList[i].Enabled = false;
            }

            for (int i = 0; i < m_auxCtrl.Length; i++)
            {
                m_auxCtrl[i].Enabled = false;
            }

            //Display Tab page
            if (enabled == true)
            {
                for (int i = 0; i < m_tabPageList.Length; i++)
                {
                    if (tabControlAdditonalInfo.Contains(m_tabPageList[i]) == false)
                    {
                        tabControlAdditonalInfo.TabPages.Add(m_tabPageList[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_tabPageList.Length; i++)
                {
                    if (tabControlAdditonalInfo.Contains(m_tabPageList[i]) == true)
                    {
                        tabControlAdditonalInfo.TabPages.Remove(m_tabPageList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Repaints every icon from its Enabled state, using the cached colour originals or the
        /// resources.
        /// </summary>
        private void UpdateImage()
        {
            #region ptzContol image
            for (int i = 0; i < m_ptzControlBtnList.Length; i++)
            {
                if (m_ptzControlBtnList[i].Enabled == true)
                {
                    m_ptzControlBtnList[i].Visible = true;
                    m_ptzControlBtnList[i].BackgroundImage = m_ptzImage[i];
                }
                else
                {
                    // Disabled direction buttons are hidden as well as greyed, so the pad shows
                    // only supported directions.
                    m_ptzControlBtnList[i].Visible = false;
                    m_ptzControlBtnList[i].BackgroundImage = EnvironmentManager.ConvertToGrayscale(m_ptzImage[i]);
                }
            }

            // Zoom icons are loaded from the resources each time rather than cached.
            if (btnBasicZoomIn.Enabled == true)
            {
                btnBasicZoomIn.BackgroundImage = VV.Properties.Resources.zoomIn1;
            }
            else
			{
                btnBasicZoomIn.BackgroundImage = EnvironmentManager.ConvertToGrayscale(VV.Properties.Resources.zoomIn1);
            }

            if (btnBasicZoomOut.Enabled == true)
            {
                btnBasicZoomOut.BackgroundImage = VV.Properties.Resources.ZoomOut1;
            }
            else
            {
                btnBasicZoomOut.BackgroundImage = EnvironmentManager.ConvertToGrayscale(VV.Properties.Resources.ZoomOut1);
            }

            if (panelCircle.Enabled == true)
            {
                panelCircle.BackgroundImage = VV.Properties.Resources.ptz_gb7;
            }
            else
            {
                // The pad background is dimmed rather than greyed.
                panelCircle.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(VV.Properties.Resources.ptz_gb7);
            }

            if (checkBoxAuto.Enabled == true)
            {
                checkBoxAuto.BackgroundImage = m_checkBoxAutoImage;
            }
            else
            {
                checkBoxAuto.BackgroundImage = EnvironmentManager.ConvertToGrayscale(m_checkBoxAutoImage);
            }
            #endregion

            #region AdditionalBasicOperationButton
            for (int i = 0; i < m_additionalBasicOperationButton.Length; i++)
            {
                if (m_additionalBasicOperationButton[i].Enabled == true)
                {
                    m_additionalBasicOperationButton[i].Image = m_additionalBasicOperationImage[i];
                }
                else
                {
                    m_additionalBasicOperationButton[i].Image = EnvironmentManager.ConvertToGrayscale(m_additionalBasicOperationImage[i]);
                }
            }
            #endregion
        }
        #endregion


        private void btnStopPatrol_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recalls the preset chosen in the combo: SelectedIndex 16 sends 17.
        /// </summary>
        private void btnRecallPreset_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnPresetEvent != null)
            {
                SDKContainer.PresetControlTypes presetControlType = SDKContainer.PresetControlTypes.Recall;
                OnPresetEvent(comboBoxAllRecallPreset.SelectedIndex + 1, MouseAction.MouseDown, presetControlType);
            }
        }

        /// <summary>
        /// Ends the programming round by locking the grid, combo and Set again and re-enabling
        /// Program, then stores the combo's preset.
        /// </summary>
        private void btnProgramPreset_Click(object sender, EventArgs e)
        {
            buttonProgramPresetStart.Enabled = true;
            for (int i = 0; i < m_presetProgramBtnList.Length; i++)
            {
                m_presetProgramBtnList[i].Enabled = false;
            }
            comboBoxAllProgramReset.Enabled = false;
            btnProgramPreset.Enabled = false;
            if (OnPresetEvent != null)
            {
                SDKContainer.PresetControlTypes presetControlType = SDKContainer.PresetControlTypes.Set;
                OnPresetEvent(comboBoxAllProgramReset.SelectedIndex + 1, MouseAction.MouseDown, presetControlType);
            }
        }

        /// <summary>
        /// Same pattern as checkBoxAuto_Click: Checked already holds the new state, which is sent
        /// to the subscriber.
        /// </summary>
        private void checkBoxTour_Click(object sender, EventArgs e)
        {
            if (checkBoxTour.Checked)
            {
                checkBoxTour.BackColor = Color.Yellow;
            }
            else
            {
                checkBoxTour.BackColor = Color.Transparent;
            }

            if (OnTourCheckChangedEvent != null)
            {
                OnTourCheckChangedEvent(this, checkBoxTour.Checked);
            }
        }

        /// <summary>
        /// Opens FormPatrolAdd modally and sends its lists only when the dialog returns OK. The
        /// using block disposes the dialog on every path.
        /// </summary>
        private void btnJNPatrolSet_Click(object sender, EventArgs e)
        {
            using (FormPatrolAdd frm = new FormPatrolAdd())
            {
                frm.IsMP = m_isMP;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    List<int> presetIdx = new List<int>();
                    List<int> dwellSpeedIdx = new List<int>();
                    List<int> dwellTimeIdx = new List<int>();
                    // GetValue fills the three lists by ref, and they are passed on as they are,
                    // without checks here.
                    frm.GetValue(ref presetIdx, ref dwellSpeedIdx, ref dwellTimeIdx);
                    if (OnTvtProgramPatrolEvent != null)
                    {
                        OnTvtProgramPatrolEvent(comboBoxJNPatrolIndex.SelectedIndex, presetIdx, dwellSpeedIdx, dwellTimeIdx);
                    }
                }
            }
        }
    }
}
