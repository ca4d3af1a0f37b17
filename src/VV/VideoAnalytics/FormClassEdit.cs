using System;
using System.Windows.Forms;
using com.garrarex.AnalyticMod;
using LangTranslationLib;

namespace VV.VideoAnalytics
{
    public partial class FormClassEdit : Form
    {
        /// <summary>
        /// Working copy edited by the dialog. The caller's object is left alone, so read this field
        /// after ShowDialog returns OK.
        /// </summary>
        public ClassObj mClassObj;

        public FormClassEdit(ClassObj classObj)
        {
            InitializeComponent();

            // Cloned so that Cancel, or closing without saving, leaves the caller's object
            // unchanged. FormClosing compares the form against this copy.
            mClassObj = classObj.clone();
        }

        private void FormClassEdit_Load(object sender, EventArgs e)
        {
            updateToGui(mClassObj);
        }

        public void updateToGui(ClassObj classObj)
        {
            // Index 0 is "Include" and index 1 is "Exclude", so mFilterEnabled true shows as
            // Exclude. getFromGui maps it back.
            mClassFilterCb.SelectedItem = classObj.mFilterEnabled ? mClassFilterCb.Items[1] :
                mClassFilterCb.Items[0];
            mClassNameTb.Text = classObj.mName;
            mClassMinAreaTb.Text = classObj.mAreaLowTh.ToString();
            mClassMaxAreaTb.Text = classObj.mAreaHighTh.ToString();
            mClassMinSpeedTb.Text = classObj.mSpeedLowTh.ToString();
            mClassMaxSpeedTb.Text = classObj.mSpeedHighTh.ToString();
        }

        /// <summary>
        /// Numeric textbox take only numeric key input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onNumTBKeyPress(
            object sender,
            KeyPressEventArgs e)
        {
            // Only numeric, '.' and control keys are allowed.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // Check if '.' is already exist in the textbox.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void getFromGui(ClassObj classObj)
        {
            // Any index other than 0 sets mFilterEnabled to true.
            classObj.mFilterEnabled = (mClassFilterCb.SelectedIndex != 0);
            classObj.mName = mClassNameTb.Text;
            classObj.mAreaLowTh = parseToInt(mClassMinAreaTb.Text);
            classObj.mAreaHighTh = parseToInt(mClassMaxAreaTb.Text);
            classObj.mSpeedLowTh = parseToInt(mClassMinSpeedTb.Text);
            classObj.mSpeedHighTh = parseToInt(mClassMaxSpeedTb.Text);
        }

        /// <summary>
        /// get the int value from a string
        /// </summary>
        /// <param name="str"></param>
        /// <returns>
        /// if success, return the integer value, otherwise return 0
        /// </returns>
        private int parseToInt(String str)
        {
            int result = 0;
            // Empty text, or a value outside the int range, comes back as 0.
            if (!Int32.TryParse(str, out result))
            {
                return 0;
            }
            return result;
        }

        /// <summary>
        /// Save button handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mSaveBtn_Click(object sender, EventArgs e)
        {
            // take the settings from GUI
            getFromGui(mClassObj);
            // notify OK
            DialogResult = DialogResult.OK;
            // close
            Close();
        }

        /// <summary>
        /// Cancel button handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            // notify nothing changed
            DialogResult = DialogResult.No;
            // close
            Close();
        }

        /// <summary>
        /// Form closing handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormClassEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // check if form is closed by user directly (O/S button handling)
            if (DialogResult != DialogResult.OK && DialogResult != DialogResult.No)
            {
                // Reached only when the window is closed without the Save or Cancel buttons, since
                // those set OK or No first. A fresh object catches unsaved edits without touching
                // mClassObj.
                ClassObj newObj = new ClassObj();
                getFromGui(newObj);
                // check for changes
                if (newObj.isEqual(mClassObj))
                {
                    // nothing changed
                    DialogResult = DialogResult.Cancel;
                    return;
                }

                // notify changes
                DialogResult selection = MessageBox.Show(
                    LangTranslator.Translate("Save change before closing?").ToString(),
                    LangTranslator.Translate("Question").ToString(),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning);

                // Yes keeps the edits and lets the close go on as OK. No lets it go on as Cancel
                // with mClassObj unchanged.
                if (selection == DialogResult.Yes)
                {
                    getFromGui(mClassObj);
                    // notify OK
                    DialogResult = DialogResult.OK;
                    return;
                }
                else if (selection == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                // The message box's Cancel, or closing it, keeps the form open.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Integer TextBox leave handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mClassNameTb_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Wired to the Leave event of the four numeric boxes. The text is rewritten to its
            // parsed int, so rejected text shows as 0.
            tb.Text = parseToInt(tb.Text).ToString();
        }
    }
}
