using System;
using System.Windows.Forms;

namespace VV
{
    /**
     * The class ArmScheduleSettingForm
     * To set event arm and disarm by schedule setting.
     *
     *
     * @see
     */
    public partial class ArmScheduleSettingForm : Form
    {
        public ImageList m_newlist = new ImageList();
        /// <summary>
        /// Lets the user turn scheduled arming and disarming on or off. The image list must hold at
        /// least six images, since indices 3, 4 and 5 are read.
        /// </summary>
        public ArmScheduleSettingForm(ImageList pictureSource)
        {
            InitializeComponent();
            // Keeps the caller's list, because GUISetting takes its images from it later.
            m_newlist = pictureSource;
            stopRadioButton.BackgroundImage = pictureSource.Images[3];
            startRadioButton.BackgroundImage = pictureSource.Images[5];

            //Forms
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);

            //All the label and button caption 
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }
       /**
        * @method public Boolean GetIsEnable()
        * get start or stop radio button is enable.
        *
        * @return  Boolean
        *
        * @see     ArmScheduleSettingForm
        */
        public Boolean GetIsEnable()
        {
            // If neither button is checked, false is returned. The two buttons share one
            // container, so checking one unchecks the other.
            Boolean returnValue = false;
            if (stopRadioButton.Checked)
                returnValue = false;
            else if (startRadioButton.Checked)
                returnValue = true;

            return returnValue;
            
            
        }
        /**
        * @method public void GUISetting(Boolean isEnable, Boolean isARM)
        * get isEnable is set enable disable properties, isARM is to set start button
        * to a image.
        *
        * @param[in]    Boolean isEnable
        * @param[in]	Boolean	isARM
        *
        * @see     ArmScheduleSettingForm
        */
        public void GUISetting(Boolean isEnable, Boolean isARM)
        {
            if (isARM)
            {

                startRadioButton.BackgroundImage = m_newlist.Images[4];
            }
            else 
            {
                startRadioButton.BackgroundImage = m_newlist.Images[5];
            }

            // This runs after the isARM choice, so a disabled schedule always shows image 4 on the
            // start button.
            if (isEnable == false)
            {
                startRadioButton.Checked = false;
                stopRadioButton.Checked = true;
                startRadioButton.BackgroundImage = m_newlist.Images[4];
            }
            else
            {
                startRadioButton.Checked = true;
                stopRadioButton.Checked = false;
            }
        }

        private void startRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void stopRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ArmScheduleSettingForm_Shown(object sender, EventArgs e)
        {
            
        }

        private void enableSchLbl_Click(object sender, EventArgs e)
        {
            // The label clicks mirror the buttons. Radio exclusivity clears the other button.
            startRadioButton.Checked = true;
        }

        private void stopSchLbl_Click(object sender, EventArgs e)
        {
            stopRadioButton.Checked = true;
        }
    }
}
