/*
 * Implements a panel of layout buttons and numbered camera toggle buttons that keeps three
 * parallel 64-entry flag arrays: which cameras are enabled, which are selected, and which are on
 * the page currently shown. Public setters and click handlers change these arrays and m_view.
 * UpdateGUI then repaints button colours from them, and OnSelectionChangedEvent tells subscribers
 * to read the new state through the getters. Picking a layout either switches to it, which selects
 * every camera and shows the first page, or, if it is already active, advances to the next page
 * via ChangeViewingCamListToNextSequentialPage. SetMaxNumOfCam should run before paging matters,
 * because m_maxNumOfCam starts at 0 and bounds every page calculation.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ViewSelectionCtrl
{
    public partial class ViewSelectionCtrl : UserControl
    {
        /// <summary>
        /// Layout choices; each name gives the tile grid. ViewAuto has no button: UpdateGUI
        /// highlights nothing for it, and the two static lookups fall back to 16 tiles and 4 rows.
        /// </summary>
        public enum Views
        {
            View1x1,
            View2x2,
            View2x3,
            View3x3,
            View3x4,
            View4x4,
            View5x5,
            View6x6,
            View8x8,
            ViewAuto
        }

        /// <summary>
        /// Back colours that mark the active layout and the selected cameras. The check boxes have
        /// AutoCheck off, so colour, not the Checked state, shows selection.
        /// </summary>
        private Color SELECTED_BTN_COLOR = Color.Yellow;
        private Color DEFAULT_BTN_COLOR = SystemColors.Control;

        public event SelectionChangedEvent OnSelectionChangedEvent;
        public event FullScreenEvent OnFullScreenEvent;

        /// <summary>
        /// Set by SetOnlyScreenModeIsEnabled; while true, SetMaxNumOfCam forces the camera count to
        /// 1.
        /// </summary>
        bool m_isOnlyScreenModeIsEnabled;
        /// <summary>
        /// Starts at 4x4 without going through ChangeTo4x4, so no page is computed for it; the
        /// constructor instead marks every camera as viewing.
        /// </summary>
        Views m_view = Views.View4x4;        
        /// <summary>
        /// Position i holds the button for camera index i (0-based), and its Tag is set to i so
        /// checkBoxCam1_Click can find the matching array slot.
        /// </summary>
        CheckBox[] m_camCheckBoxList;
        /// <summary>
        /// Selected cameras: these are highlighted and act as the paging filter. The array is
        /// shared by reference with callers of SetCamSelectedList and GetCamSelectedList.
        /// </summary>
        public bool[] m_camSelectedList;
        /// <summary>
        /// Enabled cameras, held as a copy of what SetCamEnabledList receives; disabled buttons are
        /// greyed out and skipped when paging.
        /// </summary>
        public bool[] m_camEnabledList;
        /// <summary>
        /// Cameras on the page currently shown. Paging rewrites this array in place, so the array
        /// itself stays the same unless SetCamViewingList replaces it.
        /// </summary>
        public bool[] m_camViewingList;
        int m_currentSequentialPageIndex;
        /// <summary>
        /// Upper bound on the camera indices considered when paging. It stays 0 until
        /// SetMaxNumOfCam runs, and at 0 paging has nothing to iterate.
        /// </summary>
        int m_maxNumOfCam;

        public ViewSelectionCtrl()
        {
            InitializeComponent();

            // Camera numbering comes from this array order, not from the designer layout. Cameras
            // 17-64 sit on the second tab page, and the designer wires only 1-16 to
            // checkBoxCam1_Click.
            m_camCheckBoxList = new CheckBox[64] { checkBoxCam1, checkBoxCam2, checkBoxCam3, checkBoxCam4, checkBoxCam5, checkBoxCam6, checkBoxCam7, checkBoxCam8,
                checkBoxCam9, checkBoxCam10, checkBoxCam11, checkBoxCam12, checkBoxCam13, checkBoxCam14, checkBoxCam15, checkBoxCam16,
                checkBoxCam17, checkBoxCam18, checkBoxCam19, checkBoxCam20, checkBoxCam21, checkBoxCam22, checkBoxCam23, checkBoxCam24,
                checkBoxCam25, checkBoxCam26, checkBoxCam27, checkBoxCam28, checkBoxCam29, checkBoxCam30, checkBoxCam31, checkBoxCam32,
                checkBoxCam33, checkBoxCam34, checkBoxCam35, checkBoxCam36, checkBoxCam37, checkBoxCam38, checkBoxCam39, checkBoxCam40, 
                checkBoxCam41, checkBoxCam42, checkBoxCam43, checkBoxCam44, checkBoxCam45, checkBoxCam46, checkBoxCam47, checkBoxCam48, 
                checkBoxCam49, checkBoxCam50, checkBoxCam51, checkBoxCam52, checkBoxCam53, checkBoxCam54, checkBoxCam55, checkBoxCam56,
                checkBoxCam57, checkBoxCam58, checkBoxCam59, checkBoxCam60, checkBoxCam61, checkBoxCam62, checkBoxCam63, checkBoxCam64};
            for (int i = 0; i < m_camCheckBoxList.Length; i++)
            {
                m_camCheckBoxList[i].Tag = i;
            }

            // These arrays are placeholders that the setters below replace at once; every entry
            // reads as false until then.
            m_camSelectedList = new bool[m_camCheckBoxList.Length];
            m_camEnabledList = new bool[m_camCheckBoxList.Length];
            m_camViewingList = new bool[m_camCheckBoxList.Length];
            // The setters raise the change event here, but no handler can be attached yet.
            // SetCamEnabledList counts 64 enabled cameras, which is above every SetMaxCam
            // threshold, so the 4x4 default survives construction.
            SetCamSelectedList(SetboolArrayToSameValue(new bool[m_camCheckBoxList.Length], true), false);
            SetCamEnabledList(SetboolArrayToSameValue(new bool[m_camCheckBoxList.Length], true), false);
            SetCamViewingList(SetboolArrayToSameValue(new bool[m_camCheckBoxList.Length], true), false);

            // Paints the starting state: the 4x4 button and the All button are highlighted,
            // because every selected flag is true.
            UpdateGUI();
        }

        /// <summary>
        /// Fills the given array in place and returns that same array, so a field can be assigned
        /// the result without changing which array it refers to.
        /// </summary>
        private bool[] SetboolArrayToSameValue(bool[] array, bool value)
        {
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = value;
            }

            return array;
        }

        /// <summary>
        /// Switches m_view to 1x1 without recomputing selection or the page, and disables the whole
        /// control so the user cannot leave that layout. Turning the mode off re-enables the
        /// control but keeps the current view.
        /// </summary>
        public void SetOnlyScreenModeIsEnabled(bool isOnlyScreenModeIsEnabled)
        {
            m_isOnlyScreenModeIsEnabled = isOnlyScreenModeIsEnabled;

            if (isOnlyScreenModeIsEnabled)
            {
                SetSelectedView(Views.View1x1, false);
            }
            this.Enabled = !isOnlyScreenModeIsEnabled;
        }

        /// <summary>
        /// Repaints from state only and never changes the flag arrays. Every layout button is reset
        /// first, so exactly one is highlighted, or none for ViewAuto.
        /// </summary>
        private void UpdateGUI()
        {
            btnViewFull.BackColor = DEFAULT_BTN_COLOR;
            btnView2x2.BackColor = DEFAULT_BTN_COLOR;
            btnView3x3.BackColor = DEFAULT_BTN_COLOR;
            btnView4x4.BackColor = DEFAULT_BTN_COLOR;
            btnView2x3.BackColor = DEFAULT_BTN_COLOR;
            btnView3x4.BackColor = DEFAULT_BTN_COLOR;
            btnView5x5.BackColor = DEFAULT_BTN_COLOR;
            btnView6x6.BackColor = DEFAULT_BTN_COLOR;
            btnView8x8.BackColor = DEFAULT_BTN_COLOR;
            switch (m_view)
            {
                case Views.View1x1:
                    btnViewFull.BackColor = SELECTED_BTN_COLOR;
                    break;
                case Views.View2x2:
                    btnView2x2.BackColor = SELECTED_BTN_COLOR;
                    break;
                case Views.View3x3:
                    btnView3x3.BackColor = SELECTED_BTN_COLOR;
                    break;
                case Views.View4x4:
                    btnView4x4.BackColor = SELECTED_BTN_COLOR;
                    break;
                case Views.View2x3:
                    btnView2x3.BackColor = SELECTED_BTN_COLOR;
                    break;
                case Views.View3x4:
                    btnView3x4.BackColor = SELECTED_BTN_COLOR;
                    break;
                case Views.View5x5:
                    btnView5x5.BackColor = SELECTED_BTN_COLOR;
                    break;
                case Views.View6x6:
                    btnView6x6.BackColor = SELECTED_BTN_COLOR;
                    break;
                case Views.View8x8:
                    btnView8x8.BackColor = SELECTED_BTN_COLOR;
                    break;
            }

            // Enabled state is applied before the colour loop because that loop reads Enabled
            // back; a disabled camera is therefore never highlighted.
            for (int i = 0; i < m_camCheckBoxList.Length; i++)
            {
                m_camCheckBoxList[i].Enabled = m_camEnabledList[i];
            }

            int lastEnabledCamIndex = -1;
            for (int i = m_camEnabledList.Length - 1; i >= 0; i--)
            {
                if (m_camEnabledList[i])
                {
                    lastEnabledCamIndex = i;
                    break;
                }
            }

            // GetIsSelectedAllCam checks all 64 flags, disabled cameras included. After
            // SelectAllCam with any camera disabled, this test fails and the enabled cameras are
            // highlighted one by one.
            bool isSelectedAllCam = GetIsSelectedAllCam();
            if (!isSelectedAllCam)
            {
                checkBoxCamAll.BackColor = DEFAULT_BTN_COLOR;

                for (int i = 0; i < m_camSelectedList.Length; i++)
                {
                    if (m_camCheckBoxList[i].Enabled && m_camSelectedList[i])
                    {
                        m_camCheckBoxList[i].BackColor = SELECTED_BTN_COLOR;
                    }
                    else
                    {
                        m_camCheckBoxList[i].BackColor = DEFAULT_BTN_COLOR;
                    }
                }
            }
            else
            {
                checkBoxCamAll.BackColor = SELECTED_BTN_COLOR;
                for (int i = 0; i < m_camSelectedList.Length; i++)
                {
                    m_camCheckBoxList[i].BackColor = DEFAULT_BTN_COLOR;
                }
            }            
        }

        /// <summary>
        /// Copies the input so the caller's later edits do not leak in, then picks a layout from
        /// the number of enabled cameras via SetMaxCam; for example, 7 enabled gives 3x3. The
        /// ChangeTo call repaints and resets selection and the page even when needToUpdateGUI is
        /// false. The event is always raised.
        /// </summary>
        public void SetCamEnabledList(bool[] camEnabledList, bool needToUpdateGUI)
        {
            m_camEnabledList = (bool[])camEnabledList.Clone();
            
            int numOfEnabledCamera = 0;
            for (int i = m_camEnabledList.Length - 1; i >= 0; i--)
            {
                if (m_camEnabledList[i])
                {
                    numOfEnabledCamera++;
                }
            }

            SetMaxCam(numOfEnabledCamera);

            if (needToUpdateGUI)
            {
                UpdateGUI();
            }

            TriggerSelectionChangedEvent();
        }

        /// <summary>
        /// Stores the caller's array itself, so this control and the caller write to the same flags
        /// afterwards. No layout or page is recomputed.
        /// </summary>
        public void SetCamSelectedList(bool[] camSelectedList, bool needToUpdateGUI)
        {
            m_camSelectedList = camSelectedList;

            if (needToUpdateGUI)
            {
                UpdateGUI();
            }

            TriggerSelectionChangedEvent();
        }

        /// <summary>
        /// Stores the caller's array itself; later paging fills that same array in place.
        /// </summary>
        public void SetCamViewingList(bool[] camViewingList, bool needToUpdateGUI)
        {
            m_camViewingList = camViewingList;

            if (needToUpdateGUI)
            {
                UpdateGUI();
            }

            TriggerSelectionChangedEvent();
        }

        /// <summary>
        /// Marks every camera as viewing in the current array, whatever its enabled state and
        /// whatever m_maxNumOfCam is.
        /// </summary>
        public void ResetCamViewingList(bool needToUpdateGUI)
        {
            m_camViewingList = SetboolArrayToSameValue(m_camViewingList, true);

            if (needToUpdateGUI)
            {
                UpdateGUI();
            }

            TriggerSelectionChangedEvent();
        }

        /// <summary>
        /// Returns the lowest index that is both selected and enabled, or 0 when there is none. The
        /// caller always gets a valid index, even when camera 0 is disabled or unselected.
        /// </summary>
        private int GetFirstEnabledCam()
        {
            int firstSelectedCamIndex = 0;
            for (int i = 0; i < m_camSelectedList.Length; i++)
            {
                if (m_camSelectedList[i] && m_camEnabledList[i])
                {
                    firstSelectedCamIndex = i;
                    break;
                }
            }

            return firstSelectedCamIndex;
        }

        /// <summary>
        /// Maps a camera count to the smallest grid with enough tiles among 1x1 through 6x6; for
        /// example, 13 gives 4x4 and 26 gives 6x6. Counts above 32 match no branch and change
        /// nothing, and 8x8 is never chosen. Each ChangeTo call resets selection and the viewing
        /// page.
        /// </summary>
        public void SetMaxCam(int maxNuMofCam)
        {
            if (maxNuMofCam <= 1)
            {
                ChangeTo1x1();
            }
            else if (maxNuMofCam <= 4)
            {
                ChangeTo2x2();
            }
            else if (maxNuMofCam <= 6)
            {
                ChangeTo2x3();
            }            
            else if (maxNuMofCam <= 9)
            {
                ChangeTo3x3();
            }
            else if (maxNuMofCam <= 12)
            {
                ChangeTo3x4();
            }
            else if (maxNuMofCam <= 16)
            {
                ChangeTo4x4();
            }
            else if (maxNuMofCam <= 25)
            {
                ChangeTo5x5();
            }
            else if (maxNuMofCam <= 32)
            {
                ChangeTo6x6();
            }
        }

        /// <summary>
        /// Changes only m_view; selection and the viewing page stay as they were. If the view is
        /// already current, nothing happens, and the event is not raised either.
        /// </summary>
        public void SetSelectedView(Views view, bool needToUpdateGUI)
        {
            if (m_view != view)
            {
                this.m_view = view;
                
                if (needToUpdateGUI)
                {
                    UpdateGUI();
                }

                TriggerSelectionChangedEvent();
            }
        }

        /// <summary>
        /// From 1x1, first widens to the layout suited to m_maxNumOfCam, which also selects
        /// everything and shows the first page. The selected and viewing flags are then overwritten
        /// with the enabled flags, and the event comes from SelectAllCam.
        /// </summary>
        private void checkBoxCamAll_Click(object sender, EventArgs e)
        {
            if (m_view == Views.View1x1)
            {
                SetMaxCam(m_maxNumOfCam);
            }

            SelectAllCam();
        }

        /// <summary>
        /// Selected and viewing both become copies of the enabled flags, whatever the tile count of
        /// the current layout.
        /// </summary>
        private void SelectAllCam()
        {
            for (int i = 0; i < m_camEnabledList.Length; i++)
            {
                m_camSelectedList[i] = m_camEnabledList[i];
                m_camViewingList[i] = m_camEnabledList[i];
            }

            UpdateGUI();
            TriggerSelectionChangedEvent();
        }

        /// <summary>
        /// Uses the same count-to-layout mapping as SetMaxCam, but on the stored maximum. The field
        /// is assigned before the ChangeTo call because the paging step inside it reads
        /// m_maxNumOfCam. This method raises no event itself.
        /// </summary>
        public void SetMaxNumOfCam(int maxNumOfCam)
        {
            if (m_isOnlyScreenModeIsEnabled)
            {
                maxNumOfCam = 1;
            }

            this.m_maxNumOfCam = maxNumOfCam;

            if (m_maxNumOfCam <= 1)
            {
                ChangeTo1x1();
            }
            else if (m_maxNumOfCam <= 4)
            {
                ChangeTo2x2();
            }
            else if (m_maxNumOfCam <= 6)
            {
                ChangeTo2x3();
            }
            else if (m_maxNumOfCam <= 9)
            {
                ChangeTo3x3();
            }
            else if (m_maxNumOfCam <= 12)
            {
                ChangeTo3x4();
            }
            else if (m_maxNumOfCam <= 16)
            {
                ChangeTo4x4();
            }
            else if (m_maxNumOfCam <= 25)
            {
                ChangeTo5x5();
            }
            else if (m_maxNumOfCam <= 32)
            {
                ChangeTo6x6();
            }
        }

        /// <summary>
        /// Uses its own lower-bound thresholds, which differ from SetMaxCam: 25 gives 6x6 here but
        /// 5x5 there, and 36 or more gives 8x8. As further examples, 10 gives 3x3, 5 gives 2x2, and
        /// 0 or a negative count gives 1x1.
        /// </summary>
        public Views GetSuitableView(int numOfCam)
        {
            if (numOfCam >= 36)
            {
                return Views.View8x8;
            }
            else if (numOfCam >= 25)
            {
                return Views.View6x6;
            }
            else if (numOfCam >= 17)
            {
                return Views.View5x5;
            }
            else if (numOfCam >= 13)
            {
                return Views.View4x4;
            }
            else if (numOfCam >= 12)
            {
                return Views.View3x4;
            }
            else if (numOfCam >= 7)
            {
                return Views.View3x3;
            }
            else if (numOfCam >= 6)
            {
                return Views.View2x3;
            }
            else if (numOfCam >= 2)
            {
                return Views.View2x2;
            }
            else
            {
                return Views.View1x1;
            }
        }

        /// <summary>
        /// Tiles per layout, which paging uses as the page size; unknown values such as ViewAuto
        /// count as 16.
        /// </summary>
        public static int GetNumOfCamInAView(Views view)
        {
            switch (view)
            {
                case Views.View1x1: return 1;
                case Views.View2x2: return 4;
                case Views.View3x3: return 9;
                case Views.View4x4: return 16;
                case Views.View2x3: return 6;
                case Views.View3x4: return 12;
                case Views.View5x5: return 25;
                case Views.View6x6: return 36;
                case Views.View8x8: return 64;
                default: return 16;
            }
        }

        /// <summary>
        /// Row count per layout. 2x3 has 2 rows and 3x4 has 3, so the first number in each name is
        /// the row count.
        /// </summary>
        public static int GetNumOfRowsInAView(Views view)
        {
            switch (view)
            {
                case Views.View1x1: return 1;
                case Views.View2x2: return 2;
                case Views.View3x3: return 3;
                case Views.View4x4: return 4;
                case Views.View2x3: return 2;
                case Views.View3x4: return 3;
                case Views.View5x5: return 5;
                case Views.View6x6: return 6;
                case Views.View8x8: return 8;
                default: return 4;
            }
        }

        /// <summary>
        /// Moves m_camViewingList to the next page of candidate cameras, or to the first page.
        /// Candidates are indices below m_maxNumOfCam that are enabled. They must also be selected,
        /// unless selection is ignored for a next-page move.
        /// </summary>
        private void ChangeViewingCamListToNextSequentialPage(bool isIgnoreSelection, bool isUseFirstPage)
        {
            int numInAView = GetNumOfCamInAView(m_view);
            int numOfPages = m_maxNumOfCam / numInAView;
            if (m_maxNumOfCam % numInAView != 0)
            {
                numOfPages++;
            }

            List<int> enabledCamList = new List<int>();
            int numOfEnabledCam = 0;

            for (int i = 0; i < m_camEnabledList.Length; i++)
            {
                if (i < m_maxNumOfCam)
                {
                    if (isIgnoreSelection && !isUseFirstPage)
                    {
                        if (m_camEnabledList[i])
                        {
                            numOfEnabledCam++;
                            enabledCamList.Add(i);
                        }
                    }
                    else
                    {
                        if (m_camEnabledList[i] && m_camSelectedList[i])
                        {
                            numOfEnabledCam++;
                            enabledCamList.Add(i);
                        }
                    }
                }
            }

            int maxNumOfPageForEnabled = numOfEnabledCam / numInAView;
            if (numOfEnabledCam % numInAView != 0)
            {
                maxNumOfPageForEnabled++;
            }


            // The anchor is the lowest index below m_maxNumOfCam that is viewing, or index 0 when
            // the first page is requested. If there is no anchor, the viewing list is left
            // untouched.
            for (int i = 0; i < m_maxNumOfCam; i++)
            {
                if (m_camViewingList[i] || isUseFirstPage)
                {
                    bool isViewingBeingChanged = false;

                    if (!isUseFirstPage)
                    {
                        // Finds the anchor's position j among the candidates and shows the
                        // candidates at positions j+numInAView up to j+2*numInAView-1, stopping at
                        // the list end. Example: 2x2 with candidates 0-9 and viewing 0-3 gives
                        // 4-7, then 8 and 9, then the fallback below wraps back to 0-3.
                        for (int j = 0; j < enabledCamList.Count; j++)
                        {
                            if (enabledCamList[j] == i)
                            {
                                for (int k = 0; k < numInAView; k++)
                                {
                                    if (j + numInAView + k < enabledCamList.Count)
                                    {
                                        if (!isViewingBeingChanged)
                                        {
                                            isViewingBeingChanged = true;
                                            // Viewing is cleared only once something is about to
                                            // be set, so a last page keeps its flags until the
                                            // fallback replaces them.
                                            SetboolArrayToSameValue(m_camViewingList, false);
                                        }
                                        m_camViewingList[enabledCamList[j + numInAView + k]] = true;
                                    }
                                }
                                break;
                            }
                        }
                    }

                    // Fallback for three cases: a first-page request, an anchor that is not a
                    // candidate, or an anchor on the last page. It shows the first numInAView
                    // candidates; with no candidates at all, nothing is left viewing.
                    if (!isViewingBeingChanged)
                    {
                        SetboolArrayToSameValue(m_camViewingList, false);
                        for (int j = 0; j < enabledCamList.Count; j++)
                        {
                            if (j < numInAView)
                            {
                                m_camViewingList[enabledCamList[j]] = true;
                            }
                        }
                    }
                    // Only the first anchor is used.
                    break;
                }
            }
        }       

        /// <summary>
        /// Listeners receive only this control, so they must read the new state through the
        /// getters.
        /// </summary>
        private void TriggerSelectionChangedEvent()
        {
            if (OnSelectionChangedEvent != null)
            {
                OnSelectionChangedEvent(this);
            }
        }

        public void SetCamVisible(bool isVisible)
        {
        }

        /// <summary>
        /// The first selected and enabled camera is looked up before selection is cleared, so 1x1
        /// keeps that camera, or index 0 if there is none. The paging call filters by selection, so
        /// only that camera ends up viewing, provided it is enabled and below m_maxNumOfCam;
        /// otherwise no camera is viewing.
        /// </summary>
        private void ChangeTo1x1()
        {            
            m_view = Views.View1x1;
            int firstEnabledCamIndex = GetFirstEnabledCam();
            m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, false);
            m_camSelectedList[firstEnabledCamIndex] = true;
            UpdateGUI();

            ChangeViewingCamListToNextSequentialPage(true, true);
        }

        /// <summary>
        /// Each grid ChangeTo method selects all 64 cameras, repaints, and then shows the first
        /// page of enabled cameras below m_maxNumOfCam. Repainting before paging is harmless
        /// because UpdateGUI never reads the viewing list. These methods raise no event themselves.
        /// </summary>
        private void ChangeTo2x2()
        {
            m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, true);
            m_view = Views.View2x2;
            UpdateGUI();
            ChangeViewingCamListToNextSequentialPage(false, true);
        }

        private void ChangeTo2x3()
        {
            m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, true);
            m_view = Views.View2x3;
            UpdateGUI();
            ChangeViewingCamListToNextSequentialPage(false, true);
        }

        private void ChangeTo3x3()
        {
            m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, true);
            m_view = Views.View3x3;
            UpdateGUI();
            ChangeViewingCamListToNextSequentialPage(false, true);
        }

        private void ChangeTo3x4()
        {
            m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, true);
            m_view = Views.View3x4;
            UpdateGUI();
            ChangeViewingCamListToNextSequentialPage(false, true);
        }

        private void ChangeTo4x4()
        {
            m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, true);
            m_view = Views.View4x4;
            UpdateGUI();
            ChangeViewingCamListToNextSequentialPage(false, true);
        }

        private void ChangeTo5x5()
        {
            m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, true);
            m_view = Views.View5x5;
            UpdateGUI();
            ChangeViewingCamListToNextSequentialPage(false, true);
        }

        private void ChangeTo6x6()
        {
            m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, true);
            m_view = Views.View6x6;
            UpdateGUI();
            ChangeViewingCamListToNextSequentialPage(false, true);
        }

        /// <summary>
        /// Called only from btnView8x8_Click; neither SetMaxCam nor SetMaxNumOfCam picks this
        /// layout.
        /// </summary>
        private void ChangeTo8x8()
        {
            m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, true);
            m_view = Views.View8x8;
            UpdateGUI();
            ChangeViewingCamListToNextSequentialPage(false, true);
        }      

        /// <summary>
        /// The first click switches to 1x1. Each later click steps to the next enabled camera
        /// regardless of selection, wrapping to the first after the last, then copies viewing into
        /// selection so the highlighted button follows.
        /// </summary>
        private void btnViewFull_Click(object sender, EventArgs e)
        {
            if (m_view != Views.View1x1)
            {
                ChangeTo1x1();
            }
            else
            {
                ChangeViewingCamListToNextSequentialPage(true, false);

                for (int i = 0; i < m_camViewingList.Length; i++)
                {
                    m_camSelectedList[i] = m_camViewingList[i];
                }
                UpdateGUI();
            }
            TriggerSelectionChangedEvent();
        }

        /// <summary>
        /// Every grid button follows this pattern: the first click switches layout, and each repeat
        /// click pages through the selected, enabled cameras.
        /// </summary>
        private void btnView2x2_Click(object sender, EventArgs e)
        {
            if (m_view != Views.View2x2)
            {
                ChangeTo2x2();
            }
            else
            {
                ChangeViewingCamListToNextSequentialPage(false, false);
            }
            TriggerSelectionChangedEvent();
        }

        private void btnView3x3_Click(object sender, EventArgs e)
        {
            if (m_view != Views.View3x3)
            {
                ChangeTo3x3();
            }
            else
            {
                ChangeViewingCamListToNextSequentialPage(false, false);
            }
            TriggerSelectionChangedEvent();
        }

        private void btnView4x4_Click(object sender, EventArgs e)
        {
            if (m_view != Views.View4x4)
            {
                ChangeTo4x4();
            }
            else
            {
                ChangeViewingCamListToNextSequentialPage(false, false);
            }
            TriggerSelectionChangedEvent();
        }

        /// <summary>
        /// The current view matches the handler called, so each handler takes its next-page branch.
        /// ViewAuto matches no branch and nothing happens. The null EventArgs is never read.
        /// </summary>
        public void GoToNextPage()
        {
            if (m_view == Views.View1x1)
            {
                btnViewFull_Click(this, null);
            }
            else if (m_view == Views.View2x2)
            {
                btnView2x2_Click(this, null);
            }
            else if (m_view == Views.View2x3)
            {
                btnView2x3_Click(this, null);
            }
            else if (m_view == Views.View3x3)
            {
                btnView3x3_Click(this, null);
            }
            else if (m_view == Views.View3x4)
            {
                btnView3x4_Click(this, null);
            }
            else if (m_view == Views.View4x4)
            {
                btnView4x4_Click(this, null);
            }
            else if (m_view == Views.View5x5)
            {
                btnView5x5_Click(this, null);
            }
            else if (m_view == Views.View6x6)
            {
                btnView6x6_Click(this, null);
            }
            else if (m_view == Views.View8x8)
            {
                btnView8x8_Click(this, null);
            }
        }

        /// <summary>
        /// Returns the live array, not a copy; the caller's writes change this control's state
        /// without a repaint or an event.
        /// </summary>
        public bool[] GetCamSelectedList()
        {
            return m_camSelectedList;
        }

        /// <summary>
        /// Writes one character per flag; for example, {true, false, true} gives "101".
        /// </summary>
        public string convertBoolArrayToString(bool[] data)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(91);
            for (int i = 0; i < data.Length; i++)
            {
                builder.Append((data[i] ? "1" : "0"));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Live array; paging and the click handlers overwrite it in place.
        /// </summary>
        public bool[] GetCamViewingList()
        {
            return m_camViewingList;
        }

        /// <summary>
        /// Live array; it is replaced by a fresh copy on each SetCamEnabledList call.
        /// </summary>
        public bool[] GetCamEnabledList()
        {
            return m_camEnabledList;
        }

        public Views GetView()
        {
            return m_view;
        }

        /// <summary>
        /// Only forwards the click to OnFullScreenEvent subscribers; the designer hides this
        /// button.
        /// </summary>
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            if (OnFullScreenEvent != null)
            {
                OnFullScreenEvent(this);
            }
        }
                
        /// <summary>
        /// True only when all 64 flags are set, including those of disabled cameras.
        /// </summary>
        private bool GetIsSelectedAllCam()
        {
            for (int i = 0; i < m_camSelectedList.Length; i++)
            {
                if (!m_camSelectedList[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// In 1x1, or when everything is selected, a click starts a fresh choice: all flags are
        /// cleared, then the clicked camera is toggled on. Otherwise it toggles only that camera;
        /// for example, with indices {0,1} selected, clicking index 1 leaves {0}. Selected and
        /// viewing always change together.
        /// </summary>
        private void checkBoxCam1_Click(object sender, EventArgs e)
        {
            if (m_view == Views.View1x1 || GetIsSelectedAllCam())
            {
                m_camSelectedList = SetboolArrayToSameValue(m_camSelectedList, false);
                m_camViewingList = SetboolArrayToSameValue(m_camViewingList, false);
            }
            // Tag holds the 0-based index set in the constructor.
            m_camSelectedList[Convert.ToInt32(((CheckBox)sender).Tag)] = !m_camSelectedList[Convert.ToInt32(((CheckBox)sender).Tag)];
            m_camViewingList[Convert.ToInt32(((CheckBox)sender).Tag)] = !m_camViewingList[Convert.ToInt32(((CheckBox)sender).Tag)];

            UpdateGUI();
            TriggerSelectionChangedEvent();
        }

        /// <summary>
        /// Switches to 2x3 on the first click; repeat clicks page through the selected, enabled
        /// cameras.
        /// </summary>
        private void btnView2x3_Click(object sender, EventArgs e)
        {
            if (m_view != Views.View2x3)
            {
                ChangeTo2x3();
            }
            else
            {
                ChangeViewingCamListToNextSequentialPage(false, false);
            }
            TriggerSelectionChangedEvent();
        }

        private void btnView3x4_Click(object sender, EventArgs e)
        {
            if (m_view != Views.View3x4)
            {
                ChangeTo3x4();
            }
            else
            {
                ChangeViewingCamListToNextSequentialPage(false, false);
            }
            TriggerSelectionChangedEvent();
        }

        private void btnView5x5_Click(object sender, EventArgs e)
        {
            if (m_view != Views.View5x5)
            {
                ChangeTo5x5();
            }
            else
            {
                ChangeViewingCamListToNextSequentialPage(false, false);
            }
            TriggerSelectionChangedEvent();
        }

        private void btnView6x6_Click(object sender, EventArgs e)
        {
            if (m_view != Views.View6x6)
            {
                ChangeTo6x6();
            }
            else
            {
                ChangeViewingCamListToNextSequentialPage(false, false);
            }
            TriggerSelectionChangedEvent();
        }

        /// <summary>
        /// Switching through this handler is the only way the control reaches 8x8; repeat clicks
        /// page 64 tiles at a time.
        /// </summary>
        private void btnView8x8_Click(object sender, EventArgs e)
        {
            if (m_view != Views.View8x8)
            {
                ChangeTo8x8();
            }
            else
            {
                ChangeViewingCamListToNextSequentialPage(false, false);
            }
            TriggerSelectionChangedEvent();
        }
    }
}
