/*
 * Shows the reference pictures of one site's camera in a dialog filled by a docked WelroNo
 * control. The constructor stores the client, site and camera, subscribes to the control's events
 * and translates the captions. The control only receives these values in the Load handler. Closing
 * the form unhooks the cancel handler and disposes the control.
 */
using System;
using System.Windows.Forms;

using IC;
using LangTranslationLib;

namespace WelroNo
{
    public partial class FormViewReferenceImage : Form
    {
        private VVInfoClient m_ic = null;

        private string m_siteID = string.Empty;

        // 0-index;
        int m_camIndex = -1;
        string m_camName = string.Empty;

        public FormViewReferenceImage(VVInfoClient ic, string siteID, int camIndex, string camName)
        {
            InitializeComponent();

            m_ic = ic;
            m_siteID = siteID;
            m_camIndex = camIndex;
            m_camName = camName;

            welroNo.OnCancelEvent += new WelroNo.CancelEvent(welroNo_OnCancelEvent);
            welroNo.OnNoReferenceImageEvent += new WelroNo.NoReferenceImageEvent(welroNo_OnNoReferenceImageEvent);

            // translate this form
            this.Text = LangTranslator.Translate(this.Text);           

            // translate all controls on this form
            LangTranslator.TranslateAllControls(this.Controls);

        }

        void welroNo_OnNoReferenceImageEvent(object sender, bool isNoImage)
        {
            
        }

        /// <summary>
        /// A cancel from the control closes the dialog, which then runs the FormClosed cleanup.
        /// </summary>
        void welroNo_OnCancelEvent(object sender)
        {
            Close();
        }

        private void FormViewReferenceImage_Load(object sender, EventArgs e)
        {
            welroNo.InitIC(m_ic);
            // site
            welroNo.SetSiteInfo(m_siteID, m_camIndex, m_camName, WelroNo.DisplayType.Editable);
        }

        private void FormViewReferenceImage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A fresh delegate still unsubscribes, because delegates compare equal by target and
            // method.
            welroNo.OnCancelEvent -= new WelroNo.CancelEvent(welroNo_OnCancelEvent);
            welroNo.Dispose();
        }

               
    }
}
