/*
 * Edits one site or one recorder in a single table whose rows depend on which one is loaded, then
 * saves by asking the device. The Init overloads call InitSite or InitNXR, which set m_siteObj or
 * m_nxrObj, never both, and lay out the rows. SaveSiteInfo validates and sets m_isRequesting. It
 * then starts either a read through the manager for the site's kind or a recorder save through
 * AddNXRManager. The answer handlers act only while m_isRequesting is set and clear it. A site
 * answer builds an item with a list of changed fields for OnGarraRexEditFinishedEvent; a saved
 * recorder raises OnGarraRexEditFinishedForSureRECEvent. Every path ends in ChangeStatus, which
 * also enables or disables the fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;
using MelveTix;
using EnvironmentManager = CalroZa.EnvironmentManager;

namespace SiteManagementCtrl
{
    /// <summary>
    /// The fields of a site that GarraRexSiteEditForm edits: name, addresses, account, security
    /// mode, registration code, network type, NAT connection, details and camera names; or, for a
    /// recorder (sureREC), its name, address, port, account and security mode. SaveSiteInfo reads
    /// the site from the device with the request manager of its kind (GarraRex SDK, the OEM
    /// recorder SDK or ONVIF) and reports the edited item when the device answers; a recorder is
    /// saved through AddNXRManager once it accepts the login.
    /// </summary>
    public class GarraRexSiteInfoCtrl : UserControl
    {
        /// <summary>
        /// Only Add lets OnSiteInfoReceived report a site as new. In Edit the site is never
        /// reported as new, even when no stored match is found.
        /// </summary>
        public enum Mode
        {
            Add,
            Edit
        }

        /// <summary>
        /// Connecting is sent while a device request is pending, and Idle whenever an attempt ends.
        /// </summary>
        public enum GarraRexEditStatus
        {
            Idle,
            Connecting
        }

        /// <summary>
        /// The edited site, whether it is new, the ID of the stored site it is, whether its
        /// information was read from the device, and the names of the fields the user changed.
        /// </summary>
        public delegate void GarraRexEditFinishedEvent(GarraRexSiteItem garraRexSiteItem, bool isNewSite, string existedSiteID, bool isInfoInputed, List<string> valueChanged);
        public event GarraRexEditFinishedEvent OnGarraRexEditFinishedEvent;
        public delegate void GarraRexStatusChangedEvent(GarraRexEditStatus editStatus);
        public event GarraRexStatusChangedEvent OnGarraRexStatusChangedEvent;
        public delegate void GarraRexEditFinishedForSureRECEvent(int nxrID);
        public event GarraRexEditFinishedForSureRECEvent OnGarraRexEditFinishedForSureRECEvent;

        private TableLayoutPanel tableLayoutPanelMain;
        private TextBox textBoxName;
        private TextBox textBoxPhone;
        private TextBox textBoxPhone2;
        private NumericUpDown numericUpDownPort;
        private ComboBox comboBoxConnectionType;
        private TextBox textBoxAutoNATCode;
        private TextBox textBoxUserName;
        private TextBox textBoxPassword;
        private CheckBox checkBoxAdvancedSecurity;
        private TextBox textBoxRegCode;
        private ComboBox comboBoxDevType;
        private Label labelSerialNo;
        private Label labelModel;
        private TextBox textBoxRefCode;
        private TextBox textBoxAddress1;
        private TextBox textBoxAddress2;
        private TextBox textBoxAddress3;
        private TextBox textBoxRemarks;
        private DataGridView dataGridViewCameras;
        private ErrorProvider errorProvider;

        private Mode m_editMode = Mode.Edit;
        private SiteInfoRequestManager m_siteInfoRequestManager;
        private TvtSiteInfoRequestManager m_tvtSiteInfoRequestManager;
        private OnvifSiteInfoRequestManager m_onvifSiteInfoRequestManager;
        private AddNXRManager m_addNXRManager;
        /// <summary>
        /// Stored sites and recorders checked for duplicate names. The site list is also searched
        /// by serial number to find an existing site ID.
        /// </summary>
        private List<SiteObj> m_siteObjList = new List<SiteObj>();
        private List<NXR> m_nxrObjList = new List<NXR>();
        // The stored site or recorder being edited; a new site has neither.
        private SiteObj m_siteObj;
        private NXR m_nxrObj;
        private SiteType m_siteType = SiteType.GarraRex;
        /// <summary>
        /// Read only by LayoutFields. IsSupportNAT must be called before an Init call for the NAT
        /// rows to appear.
        /// </summary>
        private bool m_isSupportNAT;
        /// <summary>
        /// Starts at 1 and is replaced by a stored site's CustomerID when that parses as an int.
        /// Only a new site is given this value.
        /// </summary>
        private int m_customerID = 1;
        private string m_specifiedIP;
        private string m_specifiedName;
        /// <summary>
        /// True from the start of SaveSiteInfo until the first answer. It makes the handlers ignore
        /// answers when no save is pending, and Dispose clears it.
        /// </summary>
        private bool m_isRequesting;

        public int CustomerID
        {
            get { return m_customerID; }
            set { m_customerID = value; }
        }

        /// <summary>
        /// Address and name a new site starts with.
        /// </summary>
        public string SpecifiedIP
        {
            get { return m_specifiedIP; }
            set { m_specifiedIP = value; }
        }

        public string SpecifiedName
        {
            get { return m_specifiedName; }
            set { m_specifiedName = value; }
        }

        public GarraRexSiteInfoCtrl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.errorProvider = new ErrorProvider();
            this.errorProvider.ContainerControl = this;
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Dock = DockStyle.Top;
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.Padding = new Padding(8);

            this.textBoxName = new TextBox();
            this.textBoxName.MaxLength = 50;
            this.textBoxPhone = new TextBox();
            this.textBoxPhone2 = new TextBox();
            this.numericUpDownPort = new NumericUpDown();
            this.numericUpDownPort.Maximum = 65535;
            this.comboBoxConnectionType = new ComboBox();
            this.comboBoxConnectionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxConnectionType.Items.AddRange(new object[] { SiteObj.ConnectionTypes.TCP, SiteObj.ConnectionTypes.AutoNAT, SiteObj.ConnectionTypes.AutoNAT2 });
            this.comboBoxConnectionType.SelectedIndex = 0;
            this.textBoxAutoNATCode = new TextBox();
            this.textBoxUserName = new TextBox();
            this.textBoxPassword = new TextBox();
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.checkBoxAdvancedSecurity = new CheckBox();
            this.checkBoxAdvancedSecurity.Text = Global.SSS_ADVANCED_BASIC_SECURITY_MODE;
            this.checkBoxAdvancedSecurity.AutoSize = true;
            this.textBoxRegCode = new TextBox();
            this.comboBoxDevType = new ComboBox();
            this.comboBoxDevType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDevType.Items.AddRange(new object[] { SiteDev_Type.TCP_LAN, SiteDev_Type.TCP_Broadband, SiteDev_Type.TCP_NarrowBand, SiteDev_Type.TCP_HD });
            this.comboBoxDevType.SelectedIndex = 1;
            this.labelSerialNo = new Label();
            this.labelSerialNo.AutoSize = true;
            this.labelModel = new Label();
            this.labelModel.AutoSize = true;
            this.textBoxRefCode = new TextBox();
            this.textBoxAddress1 = new TextBox();
            this.textBoxAddress2 = new TextBox();
            this.textBoxAddress3 = new TextBox();
            this.textBoxRemarks = new TextBox();
            this.textBoxRemarks.Multiline = true;
            this.textBoxRemarks.Height = 40;

            this.dataGridViewCameras = new DataGridView();
            this.dataGridViewCameras.AllowUserToAddRows = false;
            this.dataGridViewCameras.AllowUserToDeleteRows = false;
            this.dataGridViewCameras.RowHeadersVisible = false;
            this.dataGridViewCameras.Height = 120;
            this.dataGridViewCameras.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DataGridViewCheckBoxColumn installedColumn = new DataGridViewCheckBoxColumn();
            installedColumn.HeaderText = "Installed";
            installedColumn.FillWeight = 25;
            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            nameColumn.HeaderText = "Camera name";
            nameColumn.MaxInputLength = 50;
            this.dataGridViewCameras.Columns.AddRange(new DataGridViewColumn[] { installedColumn, nameColumn });

            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "GarraRexSiteInfoCtrl";
            this.Size = new Size(650, 377);
        }

        /// <summary>
        /// Lays out the rows of a site or of a recorder.
        /// </summary>
        private void LayoutFields(bool isNXR)
        {
            tableLayoutPanelMain.SuspendLayout();
            // Clear only removes the shared field controls, so the same controls are placed again
            // on every layout with fresh labels.
            tableLayoutPanelMain.Controls.Clear();
            // Resetting the count makes AddRow number rows from 0 again.
            tableLayoutPanelMain.RowCount = 0;
            AddRow(Global.SSS_SITENAME + ":", textBoxName);
            AddRow(Global.SSS_PHONE + "/DDNS:", textBoxPhone);
            if (isNXR)
            {
                AddRow("Port:", numericUpDownPort);
            }
            else
            {
                AddRow(Global.SSS_PHONE + " 2:", textBoxPhone2);
                // The NAT rows appear only if IsSupportNAT(true) was called before this layout.
                if (m_isSupportNAT)
                {
                    AddRow("Connection type:", comboBoxConnectionType);
                    AddRow("Auto NAT code:", textBoxAutoNATCode);
                }
            }
            AddRow(Global.SSS_USERNAME + ":", textBoxUserName);
            AddRow(Global.SSS_PASSWORD + ":", textBoxPassword);
            AddRow("Security mode:", checkBoxAdvancedSecurity);
            if (!isNXR)
            {
                AddRow(Global.SSS_REGCODE + ":", textBoxRegCode);
                AddRow("Network type:", comboBoxDevType);
                AddRow("Serial number:", labelSerialNo);
                AddRow("Model:", labelModel);
                AddRow("Ref. code:", textBoxRefCode);
                AddRow("Address:", textBoxAddress1);
                AddRow(string.Empty, textBoxAddress2);
                AddRow(string.Empty, textBoxAddress3);
                AddRow("Remarks:", textBoxRemarks);
                AddRow("Cameras:", dataGridViewCameras);
            }
            tableLayoutPanelMain.ResumeLayout(true);
        }

        private void AddRow(string labelText, Control control)
        {
            Label label = new Label();
            label.Text = labelText;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            // Fill docking stretches the control across the percentage column.
            control.Dock = DockStyle.Fill;
            // The post-increment gives the old count as the row index. The third call gets row 2
            // and leaves RowCount at 3.
            int row = tableLayoutPanelMain.RowCount++;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanelMain.Controls.Add(label, 0, row);
            tableLayoutPanelMain.Controls.Add(control, 1, row);
        }

        #region Init

        /// <summary>
        /// Edits a site item; an item of a recorder edits its recorder.
        /// </summary>
        public void InitGarraRexSiteInfoCtrl(SiteInfoRequestManager siteInfoRequestManager,
                                             TvtSiteInfoRequestManager tvtSiteInfoRequestMrg,
                                             OnvifSiteInfoRequestManager onvifSiteInfoRequestMrg,
                                             GarraRexSiteItem garraRexSiteItem,
                                             Mode editMode,
                                             List<SiteObj> siteObjList,
                                             string regPath)
        {
            // The request managers are attached before the fields are filled, so a later
            // SaveSiteInfo can use them.
            SetRequestManagers(siteInfoRequestManager, tvtSiteInfoRequestMrg, onvifSiteInfoRequestMrg);
            m_editMode = editMode;
            m_siteObjList = siteObjList != null ? siteObjList : new List<SiteObj>();
            // A recorder item is edited as a recorder, and its camera names are not shown.
            if (garraRexSiteItem != null && garraRexSiteItem.IsNXRSite)
            {
                InitNXR(garraRexSiteItem.NxrObj);
                return;
            }
            // A null item means a new, blank site that starts with the specified address and name.
            m_siteObj = garraRexSiteItem != null ? garraRexSiteItem.SiteObj : null;
            InitSite(m_siteObj);
            if (garraRexSiteItem != null && garraRexSiteItem.CameraNameList != null)
            {
                // Camera rows are filled only by this overload. The other one leaves the grid as
                // it is.
                FillCameras(garraRexSiteItem.CameraNameList, garraRexSiteItem.CameraInstalled);
            }
        }

        /// <summary>
        /// Edits a site, or the recorder given when there is no site.
        /// </summary>
        public void InitGarraRexSiteInfoCtrl(SiteObj siteObj,
                                             NXR nxrObj,
                                             SiteInfoRequestManager siteInfoRequestManager,
                                             TvtSiteInfoRequestManager tvtSiteInfoRequestMrg,
                                             OnvifSiteInfoRequestManager onvifSiteInfoRequestMrg,
                                             Mode editMode,
                                             List<SiteObj> siteObjList,
                                             string regPath,
                                             List<NXR> nxrObjList,
                                             AddNXRManager addNXRManager)
        {
            SetRequestManagers(siteInfoRequestManager, tvtSiteInfoRequestMrg, onvifSiteInfoRequestMrg);
            m_editMode = editMode;
            m_siteObjList = siteObjList != null ? siteObjList : new List<SiteObj>();
            m_nxrObjList = nxrObjList != null ? nxrObjList : new List<NXR>();
            m_addNXRManager = addNXRManager;
            if (m_addNXRManager != null)
            {
                // Removing before adding keeps one subscription even when this overload is called
                // more than once with the same manager.
                m_addNXRManager.OnNXRSavedEvent -= new AddNXRManager.NXRSavedEvent(m_addNXRManager_OnNXRSavedEvent);
                m_addNXRManager.OnNXRSavedEvent += new AddNXRManager.NXRSavedEvent(m_addNXRManager_OnNXRSavedEvent);
            }
            // When both a site and a recorder are given, the site is edited.
            if (siteObj == null && nxrObj != null)
            {
                InitNXR(nxrObj);
                return;
            }
            m_siteObj = siteObj;
            InitSite(siteObj);
        }

        public void IsSupportNAT(bool isSupportNAT)
        {
            m_isSupportNAT = isSupportNAT;
        }

        public void ConnectionTypes(SiteObj.ConnectionTypes connectionType)
        {
            comboBoxConnectionType.SelectedItem = connectionType;
        }

        /// <summary>
        /// Used as the kind of a new site. InitSite overwrites it from a stored site, and InitNXR
        /// sets sureREC.
        /// </summary>
        public void SetSiteType(SiteType siteType)
        {
            m_siteType = siteType;
        }

        private void SetRequestManagers(SiteInfoRequestManager siteInfoRequestManager, TvtSiteInfoRequestManager tvtSiteInfoRequestMrg, OnvifSiteInfoRequestManager onvifSiteInfoRequestMrg)
        {
            m_siteInfoRequestManager = siteInfoRequestManager;
            m_tvtSiteInfoRequestManager = tvtSiteInfoRequestMrg;
            m_onvifSiteInfoRequestManager = onvifSiteInfoRequestMrg;
            // All three managers report to the same two handlers, so one pending-request flag
            // covers whichever one answers.
            if (m_siteInfoRequestManager != null)
            {
                m_siteInfoRequestManager.OnRequestGarraRexSiteInfoReceivedEvent += new SiteInfoRequestManager.RequestGarraRexSiteInfoReceivedEvent(OnSiteInfoReceived);
                m_siteInfoRequestManager.OnRequestGarraRexSiteInfoErrorReceivedEvent += new SiteInfoRequestManager.RequestGarraRexSiteInfoErrorReceivedEvent(OnSiteInfoError);
            }
            if (m_tvtSiteInfoRequestManager != null)
            {
                m_tvtSiteInfoRequestManager.OnRequestTvtSiteInfoReceivedEvent += new TvtSiteInfoRequestManager.RequestTvtSiteInfoReceivedEvent(OnSiteInfoReceived);
                m_tvtSiteInfoRequestManager.OnRequestTvtSiteInfoErrorReceivedEvent += new TvtSiteInfoRequestManager.RequestTvtSiteInfoErrorReceivedEvent(OnSiteInfoError);
            }
            if (m_onvifSiteInfoRequestManager != null)
            {
                m_onvifSiteInfoRequestManager.OnRequestOnvifSiteInfoReceivedEvent += new OnvifSiteInfoRequestManager.RequestOnvifSiteInfoReceivedEvent(OnSiteInfoReceived);
                m_onvifSiteInfoRequestManager.OnRequestOnvifSiteInfoErrorReceivedEvent += new OnvifSiteInfoRequestManager.RequestOnvifSiteInfoErrorReceivedEvent(OnSiteInfoError);
            }
        }

        private void InitSite(SiteObj siteObj)
        {
            // Clearing the recorder makes SaveSiteInfo take the site path unless the kind is
            // sureREC.
            m_nxrObj = null;
            LayoutFields(false);
            if (siteObj == null)
            {
                SetSpecifiedAddressAndName();
                return;
            }
            m_siteType = siteObj.siteType;
            textBoxName.Text = siteObj.Name;
            textBoxPhone.Text = siteObj.Phone;
            textBoxPhone2.Text = siteObj.Phone2;
            textBoxUserName.Text = siteObj.userName;
            textBoxPassword.Text = siteObj.Password;
            // The box is checked only for Advance; any other stored mode shows unchecked and saves
            // as Basic.
            checkBoxAdvancedSecurity.Checked = siteObj.Security_mode == (int)GarraRexCamSecurityMode.Advance;
            textBoxRegCode.Text = siteObj.Reg_code;
            int devType;
            // Text that is not an integer, or not one of the four listed values, leaves the
            // current network type selected.
            if (int.TryParse(siteObj.Dev_Type, out devType) && comboBoxDevType.Items.Contains((SiteDev_Type)devType))
            {
                comboBoxDevType.SelectedItem = (SiteDev_Type)devType;
            }
            comboBoxConnectionType.SelectedItem = siteObj.ConnectionType;
            textBoxAutoNATCode.Text = siteObj.AutoNATCode;
            labelSerialNo.Text = siteObj.Serial_Num;
            labelModel.Text = siteObj.Model;
            textBoxRefCode.Text = siteObj.Ref_Code;
            textBoxAddress1.Text = siteObj.Address1;
            textBoxAddress2.Text = siteObj.Address2;
            textBoxAddress3.Text = siteObj.Address3;
            textBoxRemarks.Text = siteObj.remarks;
            int customerID;
            // An unparseable CustomerID keeps the previous m_customerID.
            if (int.TryParse(siteObj.CustomerID, out customerID))
            {
                m_customerID = customerID;
            }
            // The specified address and name fill only fields the stored site left empty.
            SetSpecifiedAddressAndName();
        }

        private void SetSpecifiedAddressAndName()
        {
            // Null means not specified; a stored non-empty value is never overwritten.
            if (textBoxPhone.Text == string.Empty && m_specifiedIP != null)
            {
                textBoxPhone.Text = m_specifiedIP;
            }
            if (textBoxName.Text == string.Empty && m_specifiedName != null)
            {
                textBoxName.Text = m_specifiedName;
            }
        }

        private void InitNXR(NXR nxrObj)
        {
            m_siteObj = null;
            m_nxrObj = nxrObj;
            // sureREC makes SaveSiteInfo choose SaveNXR even for a new recorder, where m_nxrObj is
            // null.
            m_siteType = SiteType.sureREC;
            LayoutFields(true);
            // A null recorder leaves the recorder rows blank, and the specified address and name
            // are not applied.
            if (nxrObj == null)
            {
                return;
            }
            textBoxName.Text = nxrObj.name;
            textBoxPhone.Text = nxrObj.IP;
            // The port is clamped into the control's 0 to 65535 range, because a Value outside it
            // would throw. 70000 shows as 65535, and -1 shows as 0.
            numericUpDownPort.Value = Math.Max(numericUpDownPort.Minimum, Math.Min(numericUpDownPort.Maximum, nxrObj.port));
            textBoxUserName.Text = nxrObj.username;
            textBoxPassword.Text = nxrObj.password;
            checkBoxAdvancedSecurity.Checked = nxrObj.isAdvancedSecurityMode;
        }

        private void FillCameras(string[] cameraNameList, bool[] cameraInstalled)
        {
            dataGridViewCameras.Rows.Clear();
            for (int i = 0; i < cameraNameList.Length; i++)
            {
                // A missing or shorter installed array marks the extra cameras as not installed.
                bool isInstalled = cameraInstalled != null && i < cameraInstalled.Length && cameraInstalled[i];
                dataGridViewCameras.Rows.Add(isInstalled, cameraNameList[i]);
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Checks the fields, then reads the site from its device (or logs in to the recorder);
        /// the edit finishes when the answer comes. Any stop sends the Idle status.
        /// </summary>
        public void SaveSiteInfo()
        {
            errorProvider.Clear();
            // EndEdit commits a camera name still being typed, so it is included when the grid is
            // read.
            dataGridViewCameras.EndEdit();
            if (!ValidateInput())
            {
                ChangeStatus(GarraRexEditStatus.Idle);
                return;
            }
            ChangeStatus(GarraRexEditStatus.Connecting);
            m_isRequesting = true;
            // The recorder path runs when a recorder is loaded or the kind is sureREC; everything
            // else is read as a site.
            bool isStarted = m_nxrObj != null || m_siteType == SiteType.sureREC ? SaveNXR() : RequestSiteInfo();
            // False means nothing was started, because a manager is missing or refused the
            // request, so no answer will come. The flag is cleared and "cannot connect" is shown
            // on the address.
            if (!isStarted)
            {
                m_isRequesting = false;
                errorProvider.SetError(textBoxPhone, LangTranslator.Translate(Global.SSS_CANNOT_CONNECT));
                ChangeStatus(GarraRexEditStatus.Idle);
            }
        }

        private bool ValidateInput()
        {
            // Checks stop at the first failure and mark that field. The name is trimmed for both
            // checks, but the password is not, so a password of only spaces passes.
            string name = textBoxName.Text.Trim();
            if (name == string.Empty)
            {
                errorProvider.SetError(textBoxName, LangTranslator.Translate(Global.SSS_SITENAME) + " " + LangTranslator.Translate(Global.SSS_IS_INCORRECT));
                return false;
            }
            if (IsNameTaken(name))
            {
                errorProvider.SetError(textBoxName, LangTranslator.Translate("The site name already exists"));
                return false;
            }
            if (textBoxPhone.Text.Trim() == string.Empty)
            {
                errorProvider.SetError(textBoxPhone, LangTranslator.Translate(Global.SSS_PHONE) + " " + LangTranslator.Translate(Global.SSS_IS_INCORRECT));
                return false;
            }
            if (textBoxPassword.Text == string.Empty)
            {
                errorProvider.SetError(textBoxPassword, LangTranslator.Translate(Global.SSS_PASSWORD) + " " + LangTranslator.Translate(Global.SSS_IS_INCORRECT));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Another stored site, or another recorder when a recorder is edited, has the name.
        /// </summary>
        private bool IsNameTaken(string name)
        {
            // A recorder being edited is checked only against other recorders, skipping its own
            // ID. A site, or a new recorder whose m_nxrObj is null, is checked against the site
            // list, skipping the edited site's own SiteID.
            if (m_nxrObj != null)
            {
                foreach (NXR nxr in m_nxrObjList)
                {
                    if (nxr.name == name && nxr.ID != m_nxrObj.ID)
                    {
                        return true;
                    }
                }
                return false;
            }
            foreach (SiteObj site in m_siteObjList)
            {
                if (site.Name == name && (m_siteObj == null || site.SiteID != m_siteObj.SiteID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ONVIF sites are read over ONVIF, recorders of the OEM SDK with it, and the others with
        /// the GarraRex SDK.
        /// </summary>
        private bool RequestSiteInfo()
        {
            SiteInfoRequestManager.RequestGarraRexSiteInfoParameter parameter = new SiteInfoRequestManager.RequestGarraRexSiteInfoParameter();
            parameter.Phone = textBoxPhone.Text.Trim();
            parameter.Phone2 = textBoxPhone2.Text.Trim();
            parameter.Username = textBoxUserName.Text;
            parameter.Password = textBoxPassword.Text;
            // The serial comes from the stored site and is empty for a new one. The choice of the
            // Tvt route depends on it.
            parameter.SerialNo = m_siteObj != null && m_siteObj.Serial_Num != null ? m_siteObj.Serial_Num : string.Empty;
            parameter.RegCode = textBoxRegCode.Text.Trim();
            parameter.DeviceType = (int)(SiteDev_Type)comboBoxDevType.SelectedItem;
            parameter.siteType = m_siteType;
            parameter.ConnectionTypes = (SiteObj.ConnectionTypes)comboBoxConnectionType.SelectedItem;
            parameter.AutoNATCode = textBoxAutoNATCode.Text.Trim();
            // A stored site keeps its own auto-NAT URL; otherwise the project default is sent.
            parameter.AutoNATUrl = m_siteObj != null && !string.IsNullOrEmpty(m_siteObj.AutoNATUrl) ? m_siteObj.AutoNATUrl : ProjectGlobal.ProjectGlobal.AUTO_NAT_URL;
            parameter.SiteID = m_siteObj != null && m_siteObj.SiteID != null ? m_siteObj.SiteID : string.Empty;

            if (m_siteType == SiteType.Onvif || m_siteType == SiteType.GarraRexMPOnvif || m_siteType == SiteType.GarraRexMQOnvif)
            {
                // A missing manager gives false, which SaveSiteInfo reports as cannot connect.
                return m_onvifSiteInfoRequestManager != null && m_onvifSiteInfoRequestManager.RequestOnvifSiteInfo(parameter, parameter.Phone, m_siteObjList);
            }
            if (GarraRex.Helper.IsTVTSdkSerialNo(parameter.SerialNo))
            {
                return m_tvtSiteInfoRequestManager != null && m_tvtSiteInfoRequestManager.RequestTvtSiteInfo(parameter);
            }
            return m_siteInfoRequestManager != null && m_siteInfoRequestManager.RequestGarraRexSiteInfo(parameter);
        }

        private void OnSiteInfoError(string phone, string serialNo, SiteInfoRequestManager.SiteInfoError siteInfoError, short errorCode)
        {
            // An answer arriving with no pending save is dropped. The first answer clears the
            // flag, so any later one is dropped too.
            if (!m_isRequesting)
            {
                return;
            }
            m_isRequesting = false;
            AsyncLogWriter.logMessage(this, "Site " + phone + " cannot be read: " + siteInfoError + ", code=" + errorCode);
            // Each known error marks the field most likely at fault; anything else is marked on
            // the address.
            switch (siteInfoError)
            {
                case SiteInfoRequestManager.SiteInfoError.IncorrectUsernameOrPassword:
                    errorProvider.SetError(textBoxPassword, LangTranslator.Translate(Global.SSS_INCORRECT_USERNAME_AND_PASSWORD));
                    break;
                case SiteInfoRequestManager.SiteInfoError.InvalidRegistrationCode:
                    errorProvider.SetError(textBoxRegCode, LangTranslator.Translate(Global.SSS_INVALID_REG_CODE));
                    break;
                case SiteInfoRequestManager.SiteInfoError.WrongAccessMode:
                    errorProvider.SetError(checkBoxAdvancedSecurity, LangTranslator.Translate(Global.SSS_WRONG_ACCESS_MODE));
                    break;
                case SiteInfoRequestManager.SiteInfoError.SureLinkExpired:
                    errorProvider.SetError(textBoxPhone, LangTranslator.Translate(Global.SSS_SURELINK_EXPIRED));
                    break;
                default:
                    errorProvider.SetError(textBoxPhone, LangTranslator.Translate(Global.SSS_CANNOT_CONNECT));
                    break;
            }
            ChangeStatus(GarraRexEditStatus.Idle);
        }

        /// <summary>
        /// The device answered: the site gets the form's values and what the device reports
        /// (serial number, model, storage, ONVIF profile); the camera rows the user has keep their
        /// names, further cameras take the device's.
        /// </summary>
        private void OnSiteInfoReceived(string phone, SiteInfoRequestManager.RequestedGarraRexSiteInfo siteInfo)
        {
            if (!m_isRequesting)
            {
                return;
            }
            m_isRequesting = false;

            List<string> valueChanged = new List<string>();
            // Works on a deep copy, so the stored site is untouched until the caller accepts the
            // item. Fields that are not on the form keep their stored values.
            SiteObj site = m_siteObj != null ? (SiteObj)EnvironmentManager.DeepClone(m_siteObj) : new SiteObj();
            // Example: a stored name of null and an empty box are not a change, because null
            // counts as empty. Changing "Lobby" to "Lobby 2" adds "Name".
            site.Name = Changed(valueChanged, "Name", site.Name, textBoxName.Text.Trim());
            site.Phone = Changed(valueChanged, "Phone", site.Phone, textBoxPhone.Text.Trim());
            site.Phone2 = Changed(valueChanged, "Phone2", site.Phone2, textBoxPhone2.Text.Trim());
            site.userName = Changed(valueChanged, "userName", site.userName, textBoxUserName.Text);
            site.Password = Changed(valueChanged, "Password", site.Password, textBoxPassword.Text);
            site.Reg_code = Changed(valueChanged, "Reg_code", site.Reg_code, textBoxRegCode.Text.Trim());
            site.Dev_Type = Changed(valueChanged, "Dev_Type", site.Dev_Type, ((int)(SiteDev_Type)comboBoxDevType.SelectedItem).ToString());
            site.AutoNATCode = Changed(valueChanged, "AutoNATCode", site.AutoNATCode, textBoxAutoNATCode.Text.Trim());
            site.Ref_Code = Changed(valueChanged, "Ref_Code", site.Ref_Code, textBoxRefCode.Text);
            site.Address1 = Changed(valueChanged, "Address1", site.Address1, textBoxAddress1.Text);
            site.Address2 = Changed(valueChanged, "Address2", site.Address2, textBoxAddress2.Text);
            site.Address3 = Changed(valueChanged, "Address3", site.Address3, textBoxAddress3.Text);
            site.remarks = Changed(valueChanged, "remarks", site.remarks, textBoxRemarks.Text);
            int securityMode = checkBoxAdvancedSecurity.Checked ? (int)GarraRexCamSecurityMode.Advance : (int)GarraRexCamSecurityMode.Basic;
            if (site.Security_mode != securityMode)
            {
                valueChanged.Add("Security_mode");
                site.Security_mode = securityMode;
            }
            SiteObj.ConnectionTypes connectionType = (SiteObj.ConnectionTypes)comboBoxConnectionType.SelectedItem;
            if (site.ConnectionType != connectionType)
            {
                valueChanged.Add("ConnectionType");
                site.ConnectionType = connectionType;
            }
            // Only a new site takes m_customerID; a stored site keeps its own customer.
            if (m_siteObj == null)
            {
                site.CustomerID = m_customerID.ToString();
            }
            // The kind always comes from the control, not from the answer.
            site.siteType = m_siteType;
            if (!string.IsNullOrEmpty(siteInfo.SerialNo))
            {
                site.Serial_Num = siteInfo.SerialNo;
            }
            if (!string.IsNullOrEmpty(siteInfo.Model))
            {
                site.Model = siteInfo.Model;
            }
            site.isSupportSD = siteInfo.IsSupportSD;
            site.isSupportHDD = siteInfo.IsSupportHDD;
            // The ONVIF profile is replaced only when the answer names one.
            if (!string.IsNullOrEmpty(siteInfo.OnvifConfig.Name))
            {
                site.OnvifConfig = siteInfo.OnvifConfig;
            }

            // Takes the larger of the grid rows and the reported count, with a negative count
            // treated as 0. Example: 4 rows and 8 reported give 8 entries; 0–3 come from the grid
            // and 4–7 from the device. 4 rows and 2 reported give 4 entries, all from the grid.
            int numOfCam = Math.Max(dataGridViewCameras.Rows.Count, Math.Max(0, (int)siteInfo.NumOfCam));
            string[] cameraNameList = new string[numOfCam];
            bool[] cameraInstalled = new bool[numOfCam];
            int numOfInstalledCam = 0;
            for (int i = 0; i < numOfCam; i++)
            {
                if (i < dataGridViewCameras.Rows.Count)
                {
                    // An empty cell reads as false and as an empty name.
                    cameraInstalled[i] = Convert.ToBoolean(dataGridViewCameras.Rows[i].Cells[0].Value);
                    cameraNameList[i] = Convert.ToString(dataGridViewCameras.Rows[i].Cells[1].Value);
                }
                else
                {
                    cameraInstalled[i] = siteInfo.InstalledCam != null && i < siteInfo.InstalledCam.Length && siteInfo.InstalledCam[i];
                    cameraNameList[i] = siteInfo.CamNameList != null && i < siteInfo.CamNameList.Length ? siteInfo.CamNameList[i] : string.Empty;
                }
                if (cameraInstalled[i])
                {
                    numOfInstalledCam++;
                }
            }

            // The state is UpdateSiteComplete whether or not the site is new. The caller decides
            // through isNewSite.
            GarraRexSiteItem garraRexSiteItem = new GarraRexSiteItem(site, SiteInfoState.UpdateSiteComplete, 0, cameraNameList);
            garraRexSiteItem.CameraInstalled = cameraInstalled;
            garraRexSiteItem.NumOfInstalledCam = numOfInstalledCam;

            // For a new site, a stored site with the serial the device reported supplies the ID.
            // Re-adding a device that is already stored therefore becomes an update of that site.
            string existedSiteID = m_siteObj != null ? m_siteObj.SiteID : FindSiteIDBySerialNum(site.Serial_Num);
            bool isNewSite = m_editMode == Mode.Add && string.IsNullOrEmpty(existedSiteID);
            if (!isNewSite)
            {
                site.SiteID = existedSiteID;
            }

            // Idle is sent before the event, so the fields are enabled again when the handler
            // runs.
            ChangeStatus(GarraRexEditStatus.Idle);
            if (OnGarraRexEditFinishedEvent != null)
            {
                OnGarraRexEditFinishedEvent(garraRexSiteItem, isNewSite, existedSiteID, true, valueChanged);
            }
        }

        private string FindSiteIDBySerialNum(string serialNum)
        {
            foreach (SiteObj site in m_siteObjList)
            {
                // An empty serial never matches, so a device that reports none is always new in
                // Add mode.
                if (!string.IsNullOrEmpty(serialNum) && site.Serial_Num == serialNum)
                {
                    return site.SiteID;
                }
            }
            return string.Empty;
        }

        private static string Changed(List<string> valueChanged, string fieldName, string oldValue, string newValue)
        {
            // Null is treated as empty, but otherwise the comparison is exact, so a change of case
            // or spacing counts.
            if ((oldValue ?? string.Empty) != newValue)
            {
                valueChanged.Add(fieldName);
            }
            return newValue;
        }

        private bool SaveNXR()
        {
            if (m_addNXRManager == null)
            {
                return false;
            }
            // Works on a clone, so the stored recorder is unchanged if the login fails.
            NXR nxr = m_nxrObj != null ? (NXR)m_nxrObj.Clone() : new NXR();
            nxr.name = textBoxName.Text.Trim();
            nxr.IP = textBoxPhone.Text.Trim();
            nxr.port = (int)numericUpDownPort.Value;
            nxr.username = textBoxUserName.Text;
            nxr.password = textBoxPassword.Text;
            nxr.isAdvancedSecurityMode = checkBoxAdvancedSecurity.Checked;
            // The return value only says whether the save started. The result arrives through
            // OnNXRSavedEvent.
            return m_addNXRManager.SaveNXR(nxr);
        }

        private void m_addNXRManager_OnNXRSavedEvent(NXR nxr, bool isSaved, CommonClass.LoginResultObj.LoginResultTypes loginResultType)
        {
            if (!m_isRequesting)
            {
                return;
            }
            m_isRequesting = false;
            // A failed login marks the password, the security box or the address, depending on the
            // reason.
            if (!isSaved)
            {
                if (loginResultType == CommonClass.LoginResultObj.LoginResultTypes.WrongUsernamePassword)
                {
                    errorProvider.SetError(textBoxPassword, LangTranslator.Translate(Global.SSS_INCORRECT_USERNAME_AND_PASSWORD));
                }
                else if (loginResultType == CommonClass.LoginResultObj.LoginResultTypes.WrongSecurityMode)
                {
                    errorProvider.SetError(checkBoxAdvancedSecurity, LangTranslator.Translate(Global.SSS_WRONG_ACCESS_MODE));
                }
                else
                {
                    errorProvider.SetError(textBoxPhone, LangTranslator.Translate(Global.SSS_CANNOT_CONNECT));
                }
                ChangeStatus(GarraRexEditStatus.Idle);
                return;
            }
            // Keeping the saved recorder makes a later save edit it, and the name check skips its
            // ID.
            m_nxrObj = nxr;
            ChangeStatus(GarraRexEditStatus.Idle);
            int nxrID;
            // An ID that is not an int is reported as 0.
            int.TryParse(nxr.ID, out nxrID);
            if (OnGarraRexEditFinishedForSureRECEvent != null)
            {
                OnGarraRexEditFinishedForSureRECEvent(nxrID);
            }
        }

        private void ChangeStatus(GarraRexEditStatus editStatus)
        {
            // The whole table is disabled while connecting, so the fields cannot change during the
            // request.
            tableLayoutPanelMain.Enabled = editStatus == GarraRexEditStatus.Idle;
            if (OnGarraRexStatusChangedEvent != null)
            {
                OnGarraRexStatusChangedEvent(editStatus);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The managers are passed in from outside, so their events are detached here.
                // Otherwise they would keep calling this control after it is disposed.
                m_isRequesting = false;
                if (m_siteInfoRequestManager != null)
                {
                    m_siteInfoRequestManager.OnRequestGarraRexSiteInfoReceivedEvent -= new SiteInfoRequestManager.RequestGarraRexSiteInfoReceivedEvent(OnSiteInfoReceived);
                    m_siteInfoRequestManager.OnRequestGarraRexSiteInfoErrorReceivedEvent -= new SiteInfoRequestManager.RequestGarraRexSiteInfoErrorReceivedEvent(OnSiteInfoError);
                }
                if (m_tvtSiteInfoRequestManager != null)
                {
                    m_tvtSiteInfoRequestManager.OnRequestTvtSiteInfoReceivedEvent -= new TvtSiteInfoRequestManager.RequestTvtSiteInfoReceivedEvent(OnSiteInfoReceived);
                    m_tvtSiteInfoRequestManager.OnRequestTvtSiteInfoErrorReceivedEvent -= new TvtSiteInfoRequestManager.RequestTvtSiteInfoErrorReceivedEvent(OnSiteInfoError);
                }
                if (m_onvifSiteInfoRequestManager != null)
                {
                    m_onvifSiteInfoRequestManager.OnRequestOnvifSiteInfoReceivedEvent -= new OnvifSiteInfoRequestManager.RequestOnvifSiteInfoReceivedEvent(OnSiteInfoReceived);
                    m_onvifSiteInfoRequestManager.OnRequestOnvifSiteInfoErrorReceivedEvent -= new OnvifSiteInfoRequestManager.RequestOnvifSiteInfoErrorReceivedEvent(OnSiteInfoError);
                }
                if (m_addNXRManager != null)
                {
                    m_addNXRManager.OnNXRSavedEvent -= new AddNXRManager.NXRSavedEvent(m_addNXRManager_OnNXRSavedEvent);
                }
                errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
