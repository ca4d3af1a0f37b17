/*
 * Dialog that shows one checkbox per camera option and caps how many may be checked at once. The
 * caller hands a limit and an option list to SetCamPlaybackSelectionOptionList, which builds the
 * checkboxes. Each click writes the checked state back into the option objects and re-enables or
 * disables the other boxes to hold the cap. The form keeps a reference to the caller's list, so
 * selections land in the caller's objects. OK closes the dialog only when at least one usable
 * option is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using ProjectGlobal;
using WelroNo;
using FenriNia;
using QuariRo;
using LangTranslationLib;

namespace VV.FormMultiCamPlaybackSelection
{
    public partial class FormMultiCamPlaybackSelection : Form
    {
        /// <summary>
        /// Per-camera entry of name and flags; the dialog changes Selected in place on these shared
        /// objects.
        /// </summary>
        public class CamPlaybackSelectionOption
        {
            private bool m_enabled;
            private bool m_canAccess;
            private bool m_selected;
            private string m_name;

            public bool Enabled
            {
                get
                {
                    return m_enabled;
                }
                set
                {
                    if (this.Enabled != value)
                    {
                        this.m_enabled = value;
                    }
                }
            }

            public bool CanAccess
            {
                get
                {
                    return m_canAccess;
                }
                set
                {
                    this.m_canAccess = value;
                }
            }

            public bool Selected
            {
                get
                {
                    return m_selected;
                }
                set
                {
                    if (this.Selected != value)
                    {
                        this.m_selected = value;
                    }
                }
            }

            public string Name
            {
                get
                {
                    return m_name;
                }
                set
                {
                    if (this.Name != value)
                    {
                        this.m_name = value;
                    }
                }
            }
        }

        private const int MAX_NUM_OF_CAM = 16;
        private List<CamPlaybackSelectionOption> m_list;
        /// <summary>
        /// Selection cap used by checkBox_Click; this default of 4 is replaced by the value passed
        /// to SetCamPlaybackSelectionOptionList.
        /// </summary>
        private int m_maxNumOfCamAllowedToSelected = 4;

        public FormMultiCamPlaybackSelection()
        {
            InitializeComponent();
            // Checkboxes are added later, so this call does not translate their text, which stays
            // the raw option Name.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Must run before the user clicks anything, since both click handlers index m_list.
        /// Checkbox i is added at panel position i and tagged i, so list index, Tag and Controls
        /// index all match.
        /// </summary>
        public void SetCamPlaybackSelectionOptionList(int maxNumOfCamAllowedToSelected, List<CamPlaybackSelectionOption> list)
        {
            m_maxNumOfCamAllowedToSelected = maxNumOfCamAllowedToSelected;
            m_list = list;

            for (int i = 0; i < m_list.Count; i++)
            {
                CheckBox cb = new CheckBox();
                cb.Click += new EventHandler(checkBox_Click);
                cb.SetBounds(0, 0, 100, 25);                               
                cb.Text = m_list[i].Name;
                // A box is usable only when the option is both Enabled and CanAccess; a disabled
                // box can still start checked and then counts toward the cap.
                cb.Enabled = m_list[i].Enabled && m_list[i].CanAccess;                
                cb.Checked = m_list[i].Selected;
                cb.Tag = i;
                flowLayoutPanelCamList.Controls.Add(cb);
            }

            if (m_list.Count > 0)
            {
                // Runs the click logic once so the cap applies to preselected options, e.g. limit
                // 2 with two preselected disables every unchecked box before the user acts.
                // Re-syncing box 0 writes back the same Selected value it was given.
                checkBox_Click(flowLayoutPanelCamList.Controls[0], EventArgs.Empty);
            }
        }

        private void checkBox_Click(object sender, EventArgs e){
            // Tag holds the option's list index set when the box was created.
            m_list[(int)((CheckBox)sender).Tag].Selected = ((CheckBox)sender).Checked;

            int numOfCamSelected = 0;

            for (int i = 0; i < m_list.Count; i++)
            {
                if (m_list[i].Selected)
                {
                    numOfCamSelected++;
                }
            }

            // Example with limit 4: checking the fourth box makes the count 4, so every unchecked
            // box is disabled while the checked ones stay clickable to allow unchecking.
            if (numOfCamSelected >= m_maxNumOfCamAllowedToSelected)
            {
                for (int i = 0; i < m_list.Count; i++)
                {
                    if (!m_list[i].Selected)
                    {
                        ((CheckBox)flowLayoutPanelCamList.Controls[i]).Enabled = false;
                    }
                }
            }
            else
            {
                // Below the cap, only boxes whose option is Enabled and CanAccess are re-enabled,
                // so unusable ones stay disabled.
                for (int i = 0; i < m_list.Count; i++)
                {
                    if (m_list[i].Enabled && m_list[i].CanAccess)
                    {
                        ((CheckBox)flowLayoutPanelCamList.Controls[i]).Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, so the form closes only when this sets OK.
        /// Selections on unusable options don't count; with none, a translated error shows and the
        /// dialog stays open.
        /// </summary>
        private void btnOkey_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_list.Count; i++)
            {
                if (m_list[i].Enabled && m_list[i].CanAccess && m_list[i].Selected)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    return;
                }
            }

            MessageBox.Show(LangTranslator.Translate("Please select at least one camera"),
                LangTranslator.Translate("Error"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }    
    }
}
