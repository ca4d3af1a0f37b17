/*
 * Hosts a GarraRexSiteInfoCtrl in Edit mode and turns its events into the dialog's result. Each
 * constructor builds the designer controls, initializes the info control with the request
 * managers, site list and registry path, subscribes to its three events, and then translates the
 * form's texts. Clicking Update switches the form to the Connecting look and asks the control to
 * save. The control then reports status changes, which toggle the button and progress bar, and
 * finishes through one of two events that set DialogResult to OK. Enter and Escape go through the
 * tiny hidden buttons set as AcceptButton and CancelButton, which reuse the visible buttons'
 * handlers.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using GarraRex.Objects;

namespace SiteManagementCtrl
{
    /// <summary>
    /// Edit form. It use user control GarraRexSiteInfoCtrl.
    /// </summary>
    public partial class GarraRexSiteEditForm : Form,IDisposable
    {
        #region Private member variable
        #region Delegate & Event
        /// <summary>
        /// Raised by this form with the edited item when the control finishes a normal edit, before
        /// the dialog closes.
        /// </summary>
        public delegate void GarraRexEditFinishedEvent(GarraRexSiteItem garraRexSiteItem);
        public event GarraRexEditFinishedEvent OnGarraRexEditFinishedEvent;
        #endregion
        #region member variable
        
        /// <summary>
        /// Registry path handed to the info control during construction.
        /// </summary>
        private String m_regPath = String.Empty;
                
        /// <summary>
        /// Filled only by the normal edit-finished path, so it stays null after Cancel or the
        /// SureREC path.
        /// </summary>
        private GarraRexSiteItem m_garraRexSiteItem;


        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Opens the editor for an existing GarraRexSiteItem.
        /// </summary>
        public GarraRexSiteEditForm(SiteInfoRequestManager siteInfoRequestManager,
                                   TvtSiteInfoRequestManager tvtSiteInfoRequestMrg,
                                    OnvifSiteInfoRequestManager onvifSiteInfoRequestMrg,
                                   GarraRexSiteItem garraRexSiteItem,
                                   List<SiteObj> siteObjList,
                                   String regPath)
        {
            // Must run first, because garraRexSiteInfoCtrl is created inside InitializeComponent
            // and every following line uses it.
            InitializeComponent();
            m_regPath = regPath;
            
            garraRexSiteInfoCtrl.InitGarraRexSiteInfoCtrl(siteInfoRequestManager,
                                                        tvtSiteInfoRequestMrg,
                                                        onvifSiteInfoRequestMrg,
                                                        garraRexSiteItem,                                                                                                        
                                                        GarraRexSiteInfoCtrl.Mode.Edit,
                                                        siteObjList,
                                                        m_regPath);
           
            // Handlers are attached after initialization, so any event the control raises during
            // InitGarraRexSiteInfoCtrl reaches no handler in this form.
            this.garraRexSiteInfoCtrl.OnGarraRexEditFinishedEvent += new GarraRexSiteInfoCtrl.GarraRexEditFinishedEvent(garraRexSiteInfoCtrl_OnGarraRexEditFinishedEvent);
            this.garraRexSiteInfoCtrl.OnGarraRexStatusChangedEvent += new GarraRexSiteInfoCtrl.GarraRexStatusChangedEvent(garraRexSiteInfoCtrl_OnGarraRexStatusChangedEvent);

            this.garraRexSiteInfoCtrl.OnGarraRexEditFinishedForSureRECEvent += new GarraRexSiteInfoCtrl.GarraRexEditFinishedForSureRECEvent(garraRexSiteInfoCtrl_OnGarraRexEditFinishedForSureRECEvent);

            // Runs last so it translates the caption and the texts of all child controls once they
            // are set up.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }
     
        /// <summary>
        /// Opens the editor from a SiteObj and NXR data rather than from a GarraRexSiteItem.
        /// </summary>
        public GarraRexSiteEditForm(SiteInfoRequestManager siteInfoReqMgr,
                                   TvtSiteInfoRequestManager tvtSiteInfoRequestMrg,
                                   OnvifSiteInfoRequestManager onvifSiteInfoRequestMrg,
                                   SiteObj siteObj,
                                   List<SiteObj> siteObjList,
                                   String regPath,
                                   NXR NXRObj,
                                   List<NXR> nxrObjList,
                                   AddNXRManager addNXRManager)
        {
            InitializeComponent();
            // NAT options are turned on only for a non-null site whose serial number passes the
            // helper check, and this happens before the control is initialized.
            if (siteObj != null && GarraRex.Helper.IsSupportTVTAutoNAT(siteObj.Serial_Num))
            {
                this.garraRexSiteInfoCtrl.IsSupportNAT(true);
                this.garraRexSiteInfoCtrl.ConnectionTypes(siteObj.ConnectionType);
            }
            
            m_regPath = regPath;            

            garraRexSiteInfoCtrl.InitGarraRexSiteInfoCtrl(siteObj,
                                                        NXRObj,
                                                        siteInfoReqMgr,
                                                        tvtSiteInfoRequestMrg,
                                                        onvifSiteInfoRequestMrg,                                                       
                                                        GarraRexSiteInfoCtrl.Mode.Edit,
                                                        siteObjList,
                                                        m_regPath,nxrObjList, addNXRManager);

            this.garraRexSiteInfoCtrl.OnGarraRexEditFinishedEvent += new GarraRexSiteInfoCtrl.GarraRexEditFinishedEvent(garraRexSiteInfoCtrl_OnGarraRexEditFinishedEvent);
            this.garraRexSiteInfoCtrl.OnGarraRexStatusChangedEvent += new GarraRexSiteInfoCtrl.GarraRexStatusChangedEvent(garraRexSiteInfoCtrl_OnGarraRexStatusChangedEvent);
            this.garraRexSiteInfoCtrl.OnGarraRexEditFinishedForSureRECEvent += new GarraRexSiteInfoCtrl.GarraRexEditFinishedForSureRECEvent(garraRexSiteInfoCtrl_OnGarraRexEditFinishedForSureRECEvent);
            // With no site object, the control is set up as a sureREC site.
            this.garraRexSiteInfoCtrl.SetSiteType(siteObj != null ? siteObj.siteType : SiteType.sureREC);
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }
  
        #endregion


        #region Member Event

        private void garraRexSiteInfoCtrl_OnGarraRexStatusChangedEvent(GarraRexSiteInfoCtrl.GarraRexEditStatus editStatus)
        {
            GUIUpdateFormStatus(editStatus);
        }
        /// <summary>
        /// Idle re-enables Update and stops the marquee, and Connecting does the reverse; any other
        /// status leaves both unchanged.
        /// </summary>
        private void GUIUpdateFormStatus(GarraRexSiteInfoCtrl.GarraRexEditStatus editStatus)
        {
            switch (editStatus)
            {
                case GarraRexSiteInfoCtrl.GarraRexEditStatus.Idle:
                    this.btnOk.Enabled = true;
                    this.progressBarStatus.Style = ProgressBarStyle.Blocks;
                    break;
                case GarraRexSiteInfoCtrl.GarraRexEditStatus.Connecting:
                    this.btnOk.Enabled = false;
                    this.progressBarStatus.Style = ProgressBarStyle.Marquee;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Closes with OK without storing an item, so GarraRexSitItem stays null on this path; the
        /// ID is ignored.
        /// </summary>
        private void garraRexSiteInfoCtrl_OnGarraRexEditFinishedForSureRECEvent(int nxrID)
        {
            DialogResult = DialogResult.OK;

        }
 
        /// <summary>
        /// Only the item is used; the new-site flag, existing ID, input flag and changed-value list
        /// are ignored here.
        /// </summary>
        private void garraRexSiteInfoCtrl_OnGarraRexEditFinishedEvent(GarraRexSiteItem garraRexSiteItem, bool isNewSite,string existedSiteID, bool isInfoInputed,List<String> valueChanged)
        {
            // Skips the call when no one has subscribed to this form's event.
            if (OnGarraRexEditFinishedEvent != null)
            {
                // Subscribers run before the item is stored, so reading GarraRexSitItem inside
                // their handler still returns the previous value, which is null on the first edit.
                this.OnGarraRexEditFinishedEvent(garraRexSiteItem);
            }

            this.m_garraRexSiteItem = garraRexSiteItem;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
        
        #endregion

        #region private member method
        /// <summary>
        /// Collects the names of every site except the current one. IDs are compared as integers,
        /// so "007" and "7" count as the same site, a null ID converts to 0, and a non-numeric ID
        /// throws FormatException.
        /// </summary>
        private List<String> GetSiteNameList(List<SiteObj> siteObjList, String currentSiteID)
        {
            List<String> nameList = new List<String>();
            foreach (SiteObj siteObj in siteObjList)
            {
                if (Convert.ToInt32(currentSiteID) != Convert.ToInt32(siteObj.SiteID))
                {
                    nameList.Add(siteObj.Name);
                }
            }
            return nameList;
        }
      

        #endregion

        #region Property
        public GarraRexSiteItem GarraRexSitItem
        {
            // Null until the normal edit-finished event has fired.
            get { return m_garraRexSiteItem; }
        }
        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Runs only when the form is disposed through the IDisposable interface, as in a using
        /// block, and not when Dispose() is called on the form directly. Removing a newly created
        /// delegate works because delegates with the same target and method compare equal.
        /// </summary>
        void IDisposable.Dispose()
        {
            garraRexSiteInfoCtrl.OnGarraRexEditFinishedEvent -= 
                        new GarraRexSiteInfoCtrl.GarraRexEditFinishedEvent(garraRexSiteInfoCtrl_OnGarraRexEditFinishedEvent);
            garraRexSiteInfoCtrl.OnGarraRexStatusChangedEvent -=
                        new GarraRexSiteInfoCtrl.GarraRexStatusChangedEvent(garraRexSiteInfoCtrl_OnGarraRexStatusChangedEvent);
            garraRexSiteInfoCtrl.OnGarraRexEditFinishedForSureRECEvent -=
                        new GarraRexSiteInfoCtrl.GarraRexEditFinishedForSureRECEvent(garraRexSiteInfoCtrl_OnGarraRexEditFinishedForSureRECEvent);
            this.Dispose();
        }

        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {

            // Disables Update before saving so a second click cannot start another save; the
            // button comes back only when the control reports Idle.
            GUIUpdateFormStatus(GarraRexSiteInfoCtrl.GarraRexEditStatus.Connecting);
            garraRexSiteInfoCtrl.SaveSiteInfo();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with Cancel, and GarraRexSitItem stays as it was.
            DialogResult = DialogResult.Cancel;
        }

        private void btnOKHidden_Click(object sender, EventArgs e)
        {
            // The hidden button is the form's AcceptButton, so Enter acts like Update; the null
            // EventArgs is never read.
            btnOk_Click(this, null);
        }

        private void btnHiddenCancel_Click(object sender, EventArgs e)
        {
            // Escape reaches this through CancelButton, and the designer also gives this button a
            // Cancel DialogResult.
            btnCancel_Click(this, null);
        }
    }
}
