/*
 * Shows one site's details read-only, on one of two pages of an outer tab control whose headers
 * are hidden, so the page is chosen only in code. The constructor links a camera image manager and
 * the viewer control to the same client, attaches two manager handlers, translates captions and
 * fills the page for the site type. Only then does it request reference images for the site. Both
 * handlers ignore other sites' results; they set the preview picture and fill the camera list.
 * m_cameraIndex is kept parallel to the list rows, so a selected row maps to the camera index
 * given to the viewer. Closing detaches the handlers before disposing the manager.
 */
namespace VV
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using GarraRex.Objects;

    /// <summary>
    /// Dialog showing one site's details, with a separate page layout for GarraRex and ONVIF sites.
    /// </summary>
    public class ViewSiteDetailForm : Form
    {
        /// <summary>
        /// Outer tab control; pages are chosen by the TabPage enum values, which must follow the
        /// order the pages are added in InitializeComponent.
        /// </summary>
        private TabControl tabControlViewSiteDetail;
        private System.Windows.Forms.TabPage tabPageGarraRex;
        private System.Windows.Forms.TabPage tabPageOnvif;
        private Label label1;
        private Label label2;
        private Label garraRexRemarkL;
        private Button garraRexCloseButton;
        private Label garraRexAddressL;
        private Label garraRexSiteIDL;
        private Label garraRexSiteNameL;
        private Label telelEyeReferenceCodeL;
        private IContainer components;

        /// <summary>
        /// Viewer control on the camera images page; set to read-only in the constructor and fed by
        /// the list selection handler.
        /// </summary>
        private WelroNo.WelroNo welroNo;
       
        private const int NUMBER_OF_PRESET = 0x10;
        private Label garraRexSerialNumL;
        private Label garraRexIP1L;
        private DoubleBufferedPanel siteDataPanel;
        private Label garraRexIP2L;
        private TableLayoutPanel tableLayoutPanel1;
        private Label garraRexConnectionL;
        private Label garraRexModelL;
        private Label garraRexsiteIDLbl;
        private Label garraRexreferenceCodeLbl;
        private Label garraRexip1Lbl;
        private Label garraRexconnectionTypeLbl;
        private Label garraRexSiteNameLbl;
        private Label garraRexSerialNumLbl;
        private Label ip2lbl;
        private Label garraRexmodelLbl;
        private Label garraRexaddress1Lbl;
        private Label garraRexaddress2Lbl;
        private Label garraRexaddress3Lbl;
        private ToolTip toolTip1;
        private TextBox garraRexremarktxtbox;
        private Label garraRexremarkLbl;
        private PictureBox garraRexSitePreviewPictureBox;
        private Label onvifip1Lbl;
        private Label onvifeIP1L;
        private Label onvifSerialNumLbl;
        private Label onvifSerialNumL;
        private Label onvifremarkLbl;
        private Label onvifRemarkL;
        private Label onvifaddress3Lbl;
        private Label onvifaddress2Lbl;
        private Label onvifaddress1Lbl;
        private Label onvifAddressL;
        private Label onvifUserNameLbl;
        private Label onvifUserNameL;
        private Label onvifModelLbl;
        private Label onvifReferenceCodeLbl;
        private Label onvifSiteNameLbl;
        private PictureBox pictureBoxLogo;
        private Label onvifModelL;
        private Label onvifReferenceCodeL;
        private Label lblOnvifVideoConfig;
        private Label labelConnectionMode;
        private Label label36;
        private Label lblOnvifConnectionMode;
        private TabControl tabControlGarraRex;
        private System.Windows.Forms.TabPage tabPageGarraRexInfo;
        private System.Windows.Forms.TabPage tabPageGarraRexCamImage;
        private ImageList imageListTabControl;
        private ListView listView_camera_info;
        private ColumnHeader columnHeader1;
        private Label label28;
        /// <summary>
        /// The displayed site; its SiteID is compared numerically against every manager callback,
        /// so it must parse as an int.
        /// </summary>
        private SiteObj m_siteObj;
        private IC.VVInfoClient m_ic;

        /// <summary>
        /// Created in the constructor and disposed in FormClosing; the form owns it for its whole
        /// lifetime.
        /// </summary>
        private WelroNo.GarraRexCameraImageViewerManager m_garraRexCameraImageViewerManager;
        private Label labelConnectionPort;
        private Label ConnectionPort;
        /// <summary>
        /// Camera index for each row of listView_camera_info, by the same position.
        /// </summary>
        private List<int> m_cameraIndex = new List<int>();

        /// <summary>
        /// siteTreeViewManager is used only to hand the camera name list to the image manager; it
        /// is not stored.
        /// </summary>
        public ViewSiteDetailForm(IC.VVInfoClient ic, SiteObj siteObj,CommonClass.SiteTreeViewManager siteTreeViewManager)
        {
            // Must run first, since every following line uses designer-created controls such as
            // welroNo.
            this.InitializeComponent();

            m_siteObj = siteObj;

            this.m_ic = ic;

            welroNo.SetDisplayType(WelroNo.WelroNo.DisplayType.ReadOnly);

            // Built on the same client passed to welroNo.InitIC below, so list callbacks and image
            // viewing use one connection.
            m_garraRexCameraImageViewerManager = new WelroNo.GarraRexCameraImageViewerManager(m_ic);
           
            welroNo.InitIC(m_ic);
            m_garraRexCameraImageViewerManager.SetCameraNameList(siteTreeViewManager.GetCameraNameList());

            // Both handlers are attached before GetReferenceImage is called below, so no result is
            // missed.
            m_garraRexCameraImageViewerManager.OnGetCameraListWithRefImageAvailable += new WelroNo.GarraRexCameraImageViewerManager.GetCameraListWithRefImageAvailable(m_garraRexCameraImageViewerManager_OnGetCameraListWithRefImageAvailable);

            m_garraRexCameraImageViewerManager.OnGetDefaultReferenceImageEvent += new WelroNo.GarraRexCameraImageViewerManager.GetDefaultReferenceImageEvent(m_garraRexCameraImageViewerManager_OnGetDefaultReferenceImageEvent);

            // Translation runs before DisplaySiteInfo, so only designer captions are translated,
            // not site data.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);

            this.DisplaySiteInfo();

            // Ask for reference images only after DisplaySiteInfo has set the default logo, so an
            // arriving image replaces it.
            m_garraRexCameraImageViewerManager.GetReferenceImage(m_siteObj.SiteID);
        }

        /// <summary>
        /// components holds the tooltip and the tab image list; the controls themselves are
        /// disposed by base.Dispose through the control tree.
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
        /// Builds the control tree with paired SuspendLayout and ResumeLayout calls, and wires the
        /// Shown, FormClosing, list selection and close button events. The close button is both
        /// AcceptButton and CancelButton, so Enter and Escape both close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSiteDetailForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlViewSiteDetail = new System.Windows.Forms.TabControl();
            this.tabPageGarraRex = new System.Windows.Forms.TabPage();
            this.tabControlGarraRex = new System.Windows.Forms.TabControl();
            this.tabPageGarraRexInfo = new System.Windows.Forms.TabPage();
            this.garraRexSitePreviewPictureBox = new System.Windows.Forms.PictureBox();
            this.garraRexsiteIDLbl = new System.Windows.Forms.Label();
            this.garraRexModelL = new System.Windows.Forms.Label();
            this.garraRexRemarkL = new System.Windows.Forms.Label();
            this.garraRexaddress2Lbl = new System.Windows.Forms.Label();
            this.garraRexreferenceCodeLbl = new System.Windows.Forms.Label();
            this.garraRexConnectionL = new System.Windows.Forms.Label();
            this.garraRexSiteIDL = new System.Windows.Forms.Label();
            this.garraRexremarkLbl = new System.Windows.Forms.Label();
            this.garraRexSerialNumLbl = new System.Windows.Forms.Label();
            this.garraRexSerialNumL = new System.Windows.Forms.Label();
            this.garraRexAddressL = new System.Windows.Forms.Label();
            this.garraRexaddress3Lbl = new System.Windows.Forms.Label();
            this.garraRexconnectionTypeLbl = new System.Windows.Forms.Label();
            this.garraRexIP1L = new System.Windows.Forms.Label();
            this.garraRexSiteNameL = new System.Windows.Forms.Label();
            this.garraRexaddress1Lbl = new System.Windows.Forms.Label();
            this.garraRexSiteNameLbl = new System.Windows.Forms.Label();
            this.garraRexIP2L = new System.Windows.Forms.Label();
            this.garraRexmodelLbl = new System.Windows.Forms.Label();
            this.garraRexip1Lbl = new System.Windows.Forms.Label();
            this.garraRexremarktxtbox = new System.Windows.Forms.TextBox();
            this.telelEyeReferenceCodeL = new System.Windows.Forms.Label();
            this.ip2lbl = new System.Windows.Forms.Label();
            this.tabPageGarraRexCamImage = new System.Windows.Forms.TabPage();
            this.welroNo = new WelroNo.WelroNo();
            this.listView_camera_info = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label28 = new System.Windows.Forms.Label();
            this.imageListTabControl = new System.Windows.Forms.ImageList(this.components);
            this.garraRexCloseButton = new System.Windows.Forms.Button();
            this.tabPageOnvif = new System.Windows.Forms.TabPage();
            this.siteDataPanel = new DoubleBufferedPanel();
            this.labelConnectionPort = new System.Windows.Forms.Label();
            this.ConnectionPort = new System.Windows.Forms.Label();
            this.lblOnvifConnectionMode = new System.Windows.Forms.Label();
            this.lblOnvifVideoConfig = new System.Windows.Forms.Label();
            this.labelConnectionMode = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.onvifip1Lbl = new System.Windows.Forms.Label();
            this.onvifeIP1L = new System.Windows.Forms.Label();
            this.onvifSerialNumLbl = new System.Windows.Forms.Label();
            this.onvifSerialNumL = new System.Windows.Forms.Label();
            this.onvifremarkLbl = new System.Windows.Forms.Label();
            this.onvifRemarkL = new System.Windows.Forms.Label();
            this.onvifaddress3Lbl = new System.Windows.Forms.Label();
            this.onvifaddress2Lbl = new System.Windows.Forms.Label();
            this.onvifaddress1Lbl = new System.Windows.Forms.Label();
            this.onvifAddressL = new System.Windows.Forms.Label();
            this.onvifUserNameLbl = new System.Windows.Forms.Label();
            this.onvifUserNameL = new System.Windows.Forms.Label();
            this.onvifModelLbl = new System.Windows.Forms.Label();
            this.onvifReferenceCodeLbl = new System.Windows.Forms.Label();
            this.onvifSiteNameLbl = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.onvifModelL = new System.Windows.Forms.Label();
            this.onvifReferenceCodeL = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControlViewSiteDetail.SuspendLayout();
            this.tabPageGarraRex.SuspendLayout();
            this.tabControlGarraRex.SuspendLayout();
            this.tabPageGarraRexInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garraRexSitePreviewPictureBox)).BeginInit();
            this.tabPageGarraRexCamImage.SuspendLayout();
            this.tabPageOnvif.SuspendLayout();
            this.siteDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Site Details";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(3, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Site ID";
            // 
            // tabControlViewSiteDetail
            // 
            this.tabControlViewSiteDetail.Controls.Add(this.tabPageGarraRex);
            this.tabControlViewSiteDetail.Controls.Add(this.tabPageOnvif);
            this.tabControlViewSiteDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlViewSiteDetail.Location = new System.Drawing.Point(0, 0);
            this.tabControlViewSiteDetail.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlViewSiteDetail.Name = "tabControlViewSiteDetail";
            this.tabControlViewSiteDetail.SelectedIndex = 0;
            this.tabControlViewSiteDetail.Size = new System.Drawing.Size(665, 636);
            this.tabControlViewSiteDetail.TabIndex = 18;
            // 
            // tabPageGarraRex
            // 
            this.tabPageGarraRex.BackColor = System.Drawing.Color.White;
            this.tabPageGarraRex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPageGarraRex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageGarraRex.Controls.Add(this.tabControlGarraRex);
            this.tabPageGarraRex.Controls.Add(this.garraRexCloseButton);
            this.tabPageGarraRex.Location = new System.Drawing.Point(4, 24);
            this.tabPageGarraRex.Name = "tabPageGarraRex";
            this.tabPageGarraRex.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGarraRex.Size = new System.Drawing.Size(657, 608);
            this.tabPageGarraRex.TabIndex = 0;
            this.tabPageGarraRex.Text = "GarraRex";
            // 
            // tabControlGarraRex
            // 
            this.tabControlGarraRex.Controls.Add(this.tabPageGarraRexInfo);
            this.tabControlGarraRex.Controls.Add(this.tabPageGarraRexCamImage);
            this.tabControlGarraRex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlGarraRex.ImageList = this.imageListTabControl;
            this.tabControlGarraRex.Location = new System.Drawing.Point(3, 3);
            this.tabControlGarraRex.Name = "tabControlGarraRex";
            this.tabControlGarraRex.SelectedIndex = 0;
            this.tabControlGarraRex.Size = new System.Drawing.Size(649, 600);
            this.tabControlGarraRex.TabIndex = 18;
            // 
            // tabPageGarraRexInfo
            // 
            this.tabPageGarraRexInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexSitePreviewPictureBox);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexsiteIDLbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexModelL);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexRemarkL);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexaddress2Lbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexreferenceCodeLbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexConnectionL);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexSiteIDL);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexremarkLbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexSerialNumLbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexSerialNumL);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexAddressL);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexaddress3Lbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexconnectionTypeLbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexIP1L);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexSiteNameL);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexaddress1Lbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexSiteNameLbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexIP2L);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexmodelLbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexip1Lbl);
            this.tabPageGarraRexInfo.Controls.Add(this.garraRexremarktxtbox);
            this.tabPageGarraRexInfo.Controls.Add(this.telelEyeReferenceCodeL);
            this.tabPageGarraRexInfo.Controls.Add(this.ip2lbl);
            this.tabPageGarraRexInfo.ImageIndex = 0;
            this.tabPageGarraRexInfo.Location = new System.Drawing.Point(4, 24);
            this.tabPageGarraRexInfo.Name = "tabPageGarraRexInfo";
            this.tabPageGarraRexInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGarraRexInfo.Size = new System.Drawing.Size(641, 572);
            this.tabPageGarraRexInfo.TabIndex = 0;
            this.tabPageGarraRexInfo.Text = "Site information";
            this.tabPageGarraRexInfo.UseVisualStyleBackColor = true;
            // 
            // garraRexSitePreviewPictureBox
            // 
            this.garraRexSitePreviewPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.garraRexSitePreviewPictureBox.BackgroundImage = global::VV.Properties.Resources.GarraRexLogo120;
            this.garraRexSitePreviewPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.garraRexSitePreviewPictureBox.Location = new System.Drawing.Point(20, 16);
            this.garraRexSitePreviewPictureBox.Name = "garraRexSitePreviewPictureBox";
            this.garraRexSitePreviewPictureBox.Size = new System.Drawing.Size(192, 144);
            this.garraRexSitePreviewPictureBox.TabIndex = 17;
            this.garraRexSitePreviewPictureBox.TabStop = false;
            // 
            // garraRexsiteIDLbl
            // 
            this.garraRexsiteIDLbl.AutoSize = true;
            this.garraRexsiteIDLbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexsiteIDLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.garraRexsiteIDLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexsiteIDLbl.Location = new System.Drawing.Point(156, 438);
            this.garraRexsiteIDLbl.Name = "garraRexsiteIDLbl";
            this.garraRexsiteIDLbl.Size = new System.Drawing.Size(11, 15);
            this.garraRexsiteIDLbl.TabIndex = 9;
            this.garraRexsiteIDLbl.Text = "-";
            this.garraRexsiteIDLbl.Visible = false;
            // 
            // garraRexModelL
            // 
            this.garraRexModelL.AutoEllipsis = true;
            this.garraRexModelL.BackColor = System.Drawing.Color.Transparent;
            this.garraRexModelL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexModelL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexModelL.Location = new System.Drawing.Point(289, 175);
            this.garraRexModelL.Name = "garraRexModelL";
            this.garraRexModelL.Size = new System.Drawing.Size(59, 18);
            this.garraRexModelL.TabIndex = 8;
            this.garraRexModelL.Text = "Model:";
            // 
            // garraRexRemarkL
            // 
            this.garraRexRemarkL.AutoEllipsis = true;
            this.garraRexRemarkL.BackColor = System.Drawing.Color.Transparent;
            this.garraRexRemarkL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexRemarkL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexRemarkL.Location = new System.Drawing.Point(21, 330);
            this.garraRexRemarkL.Name = "garraRexRemarkL";
            this.garraRexRemarkL.Size = new System.Drawing.Size(77, 18);
            this.garraRexRemarkL.TabIndex = 0;
            this.garraRexRemarkL.Text = "Remark :";
            // 
            // garraRexaddress2Lbl
            // 
            this.garraRexaddress2Lbl.AutoEllipsis = true;
            this.garraRexaddress2Lbl.AutoSize = true;
            this.garraRexaddress2Lbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexaddress2Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexaddress2Lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexaddress2Lbl.Location = new System.Drawing.Point(156, 277);
            this.garraRexaddress2Lbl.Name = "garraRexaddress2Lbl";
            this.garraRexaddress2Lbl.Size = new System.Drawing.Size(14, 17);
            this.garraRexaddress2Lbl.TabIndex = 2;
            this.garraRexaddress2Lbl.Text = "-";
            // 
            // garraRexreferenceCodeLbl
            // 
            this.garraRexreferenceCodeLbl.AutoEllipsis = true;
            this.garraRexreferenceCodeLbl.AutoSize = true;
            this.garraRexreferenceCodeLbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexreferenceCodeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexreferenceCodeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexreferenceCodeLbl.Location = new System.Drawing.Point(156, 175);
            this.garraRexreferenceCodeLbl.Name = "garraRexreferenceCodeLbl";
            this.garraRexreferenceCodeLbl.Size = new System.Drawing.Size(14, 17);
            this.garraRexreferenceCodeLbl.TabIndex = 10;
            this.garraRexreferenceCodeLbl.Text = "-";
            // 
            // garraRexConnectionL
            // 
            this.garraRexConnectionL.AutoEllipsis = true;
            this.garraRexConnectionL.BackColor = System.Drawing.Color.Transparent;
            this.garraRexConnectionL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexConnectionL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexConnectionL.Location = new System.Drawing.Point(17, 211);
            this.garraRexConnectionL.Name = "garraRexConnectionL";
            this.garraRexConnectionL.Size = new System.Drawing.Size(135, 18);
            this.garraRexConnectionL.TabIndex = 7;
            this.garraRexConnectionL.Text = "Connection type:";
            // 
            // garraRexSiteIDL
            // 
            this.garraRexSiteIDL.AutoEllipsis = true;
            this.garraRexSiteIDL.BackColor = System.Drawing.Color.Transparent;
            this.garraRexSiteIDL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexSiteIDL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexSiteIDL.Location = new System.Drawing.Point(21, 438);
            this.garraRexSiteIDL.Name = "garraRexSiteIDL";
            this.garraRexSiteIDL.Size = new System.Drawing.Size(60, 18);
            this.garraRexSiteIDL.TabIndex = 1;
            this.garraRexSiteIDL.Text = "Site id:";
            this.garraRexSiteIDL.Visible = false;
            // 
            // garraRexremarkLbl
            // 
            this.garraRexremarkLbl.AutoEllipsis = true;
            this.garraRexremarkLbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexremarkLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexremarkLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexremarkLbl.Location = new System.Drawing.Point(156, 330);
            this.garraRexremarkLbl.Name = "garraRexremarkLbl";
            this.garraRexremarkLbl.Size = new System.Drawing.Size(367, 85);
            this.garraRexremarkLbl.TabIndex = 1;
            this.garraRexremarkLbl.Text = "-";
            // 
            // garraRexSerialNumLbl
            // 
            this.garraRexSerialNumLbl.AutoEllipsis = true;
            this.garraRexSerialNumLbl.AutoSize = true;
            this.garraRexSerialNumLbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexSerialNumLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexSerialNumLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexSerialNumLbl.Location = new System.Drawing.Point(322, 83);
            this.garraRexSerialNumLbl.Name = "garraRexSerialNumLbl";
            this.garraRexSerialNumLbl.Size = new System.Drawing.Size(14, 17);
            this.garraRexSerialNumLbl.TabIndex = 14;
            this.garraRexSerialNumLbl.Text = "-";
            this.garraRexSerialNumLbl.Click += new System.EventHandler(this.telelEyeSerialNumLbl_Click);
            // 
            // garraRexSerialNumL
            // 
            this.garraRexSerialNumL.AutoEllipsis = true;
            this.garraRexSerialNumL.BackColor = System.Drawing.Color.Transparent;
            this.garraRexSerialNumL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexSerialNumL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexSerialNumL.Location = new System.Drawing.Point(218, 83);
            this.garraRexSerialNumL.Name = "garraRexSerialNumL";
            this.garraRexSerialNumL.Size = new System.Drawing.Size(86, 18);
            this.garraRexSerialNumL.TabIndex = 4;
            this.garraRexSerialNumL.Text = "Serial no.:";
            this.garraRexSerialNumL.Click += new System.EventHandler(this.telelEyeSerialNumL_Click);
            // 
            // garraRexAddressL
            // 
            this.garraRexAddressL.AutoEllipsis = true;
            this.garraRexAddressL.BackColor = System.Drawing.Color.Transparent;
            this.garraRexAddressL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexAddressL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexAddressL.Location = new System.Drawing.Point(19, 249);
            this.garraRexAddressL.Name = "garraRexAddressL";
            this.garraRexAddressL.Size = new System.Drawing.Size(79, 18);
            this.garraRexAddressL.TabIndex = 0;
            this.garraRexAddressL.Text = "Address :";
            // 
            // garraRexaddress3Lbl
            // 
            this.garraRexaddress3Lbl.AutoEllipsis = true;
            this.garraRexaddress3Lbl.AutoSize = true;
            this.garraRexaddress3Lbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexaddress3Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexaddress3Lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexaddress3Lbl.Location = new System.Drawing.Point(156, 303);
            this.garraRexaddress3Lbl.Name = "garraRexaddress3Lbl";
            this.garraRexaddress3Lbl.Size = new System.Drawing.Size(14, 17);
            this.garraRexaddress3Lbl.TabIndex = 3;
            this.garraRexaddress3Lbl.Text = "-";
            // 
            // garraRexconnectionTypeLbl
            // 
            this.garraRexconnectionTypeLbl.AutoEllipsis = true;
            this.garraRexconnectionTypeLbl.AutoSize = true;
            this.garraRexconnectionTypeLbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexconnectionTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexconnectionTypeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexconnectionTypeLbl.Location = new System.Drawing.Point(156, 211);
            this.garraRexconnectionTypeLbl.Name = "garraRexconnectionTypeLbl";
            this.garraRexconnectionTypeLbl.Size = new System.Drawing.Size(14, 17);
            this.garraRexconnectionTypeLbl.TabIndex = 12;
            this.garraRexconnectionTypeLbl.Text = "-";
            // 
            // garraRexIP1L
            // 
            this.garraRexIP1L.AutoEllipsis = true;
            this.garraRexIP1L.BackColor = System.Drawing.Color.Transparent;
            this.garraRexIP1L.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexIP1L.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexIP1L.Location = new System.Drawing.Point(218, 117);
            this.garraRexIP1L.Name = "garraRexIP1L";
            this.garraRexIP1L.Size = new System.Drawing.Size(98, 18);
            this.garraRexIP1L.TabIndex = 5;
            this.garraRexIP1L.Text = "IP/sureLink:";
            // 
            // garraRexSiteNameL
            // 
            this.garraRexSiteNameL.AutoEllipsis = true;
            this.garraRexSiteNameL.BackColor = System.Drawing.Color.Transparent;
            this.garraRexSiteNameL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexSiteNameL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexSiteNameL.Location = new System.Drawing.Point(21, 420);
            this.garraRexSiteNameL.Name = "garraRexSiteNameL";
            this.garraRexSiteNameL.Size = new System.Drawing.Size(88, 18);
            this.garraRexSiteNameL.TabIndex = 2;
            this.garraRexSiteNameL.Text = "Site name:";
            this.garraRexSiteNameL.Visible = false;
            // 
            // garraRexaddress1Lbl
            // 
            this.garraRexaddress1Lbl.AutoEllipsis = true;
            this.garraRexaddress1Lbl.AutoSize = true;
            this.garraRexaddress1Lbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexaddress1Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexaddress1Lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexaddress1Lbl.Location = new System.Drawing.Point(156, 252);
            this.garraRexaddress1Lbl.Name = "garraRexaddress1Lbl";
            this.garraRexaddress1Lbl.Size = new System.Drawing.Size(14, 17);
            this.garraRexaddress1Lbl.TabIndex = 1;
            this.garraRexaddress1Lbl.Text = "-";
            // 
            // garraRexSiteNameLbl
            // 
            this.garraRexSiteNameLbl.AutoEllipsis = true;
            this.garraRexSiteNameLbl.AutoSize = true;
            this.garraRexSiteNameLbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexSiteNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.garraRexSiteNameLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexSiteNameLbl.Location = new System.Drawing.Point(217, 42);
            this.garraRexSiteNameLbl.Name = "garraRexSiteNameLbl";
            this.garraRexSiteNameLbl.Size = new System.Drawing.Size(100, 24);
            this.garraRexSiteNameLbl.TabIndex = 13;
            this.garraRexSiteNameLbl.Text = "SiteName";
            // 
            // garraRexIP2L
            // 
            this.garraRexIP2L.AutoEllipsis = true;
            this.garraRexIP2L.BackColor = System.Drawing.Color.Transparent;
            this.garraRexIP2L.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexIP2L.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexIP2L.Location = new System.Drawing.Point(21, 456);
            this.garraRexIP2L.Name = "garraRexIP2L";
            this.garraRexIP2L.Size = new System.Drawing.Size(100, 18);
            this.garraRexIP2L.TabIndex = 6;
            this.garraRexIP2L.Text = "Phone / IP2:";
            this.garraRexIP2L.Visible = false;
            // 
            // garraRexmodelLbl
            // 
            this.garraRexmodelLbl.AutoEllipsis = true;
            this.garraRexmodelLbl.AutoSize = true;
            this.garraRexmodelLbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexmodelLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.garraRexmodelLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexmodelLbl.Location = new System.Drawing.Point(354, 175);
            this.garraRexmodelLbl.Name = "garraRexmodelLbl";
            this.garraRexmodelLbl.Size = new System.Drawing.Size(11, 15);
            this.garraRexmodelLbl.TabIndex = 16;
            this.garraRexmodelLbl.Text = "-";
            // 
            // garraRexip1Lbl
            // 
            this.garraRexip1Lbl.AutoEllipsis = true;
            this.garraRexip1Lbl.AutoSize = true;
            this.garraRexip1Lbl.BackColor = System.Drawing.Color.Transparent;
            this.garraRexip1Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.garraRexip1Lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.garraRexip1Lbl.Location = new System.Drawing.Point(322, 117);
            this.garraRexip1Lbl.Name = "garraRexip1Lbl";
            this.garraRexip1Lbl.Size = new System.Drawing.Size(14, 17);
            this.garraRexip1Lbl.TabIndex = 11;
            this.garraRexip1Lbl.Text = "-";
            // 
            // garraRexremarktxtbox
            // 
            this.garraRexremarktxtbox.BackColor = System.Drawing.SystemColors.Control;
            this.garraRexremarktxtbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.garraRexremarktxtbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.garraRexremarktxtbox.Location = new System.Drawing.Point(199, 438);
            this.garraRexremarktxtbox.Multiline = true;
            this.garraRexremarktxtbox.Name = "garraRexremarktxtbox";
            this.garraRexremarktxtbox.ReadOnly = true;
            this.garraRexremarktxtbox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.garraRexremarktxtbox.Size = new System.Drawing.Size(149, 26);
            this.garraRexremarktxtbox.TabIndex = 1;
            this.garraRexremarktxtbox.Visible = false;
            // 
            // telelEyeReferenceCodeL
            // 
            this.telelEyeReferenceCodeL.AutoEllipsis = true;
            this.telelEyeReferenceCodeL.BackColor = System.Drawing.Color.Transparent;
            this.telelEyeReferenceCodeL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.telelEyeReferenceCodeL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.telelEyeReferenceCodeL.Location = new System.Drawing.Point(19, 175);
            this.telelEyeReferenceCodeL.Name = "telelEyeReferenceCodeL";
            this.telelEyeReferenceCodeL.Size = new System.Drawing.Size(84, 18);
            this.telelEyeReferenceCodeL.TabIndex = 3;
            this.telelEyeReferenceCodeL.Text = "Ref. code:";
            // 
            // ip2lbl
            // 
            this.ip2lbl.AutoEllipsis = true;
            this.ip2lbl.AutoSize = true;
            this.ip2lbl.BackColor = System.Drawing.Color.Transparent;
            this.ip2lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ip2lbl.Location = new System.Drawing.Point(113, 459);
            this.ip2lbl.Name = "ip2lbl";
            this.ip2lbl.Size = new System.Drawing.Size(11, 15);
            this.ip2lbl.TabIndex = 15;
            this.ip2lbl.Text = "-";
            this.ip2lbl.Visible = false;
            // 
            // tabPageGarraRexCamImage
            // 
            this.tabPageGarraRexCamImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPageGarraRexCamImage.Controls.Add(this.welroNo);
            this.tabPageGarraRexCamImage.Controls.Add(this.listView_camera_info);
            this.tabPageGarraRexCamImage.Controls.Add(this.label28);
            this.tabPageGarraRexCamImage.ImageIndex = 3;
            this.tabPageGarraRexCamImage.Location = new System.Drawing.Point(4, 24);
            this.tabPageGarraRexCamImage.Name = "tabPageGarraRexCamImage";
            this.tabPageGarraRexCamImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGarraRexCamImage.Size = new System.Drawing.Size(641, 572);
            this.tabPageGarraRexCamImage.TabIndex = 1;
            this.tabPageGarraRexCamImage.Text = "Camera images";
            this.tabPageGarraRexCamImage.UseVisualStyleBackColor = true;
            // 
            // welroNo
            // 
            this.welroNo.BackColor = System.Drawing.Color.Transparent;
            this.welroNo.Location = new System.Drawing.Point(9, 185);
            this.welroNo.Name = "welroNo";
            this.welroNo.Size = new System.Drawing.Size(551, 302);
            this.welroNo.TabIndex = 149;
            // 
            // listView_camera_info
            // 
            this.listView_camera_info.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView_camera_info.FullRowSelect = true;
            this.listView_camera_info.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_camera_info.HideSelection = false;
            this.listView_camera_info.Location = new System.Drawing.Point(9, 36);
            this.listView_camera_info.MultiSelect = false;
            this.listView_camera_info.Name = "listView_camera_info";
            this.listView_camera_info.Size = new System.Drawing.Size(551, 143);
            this.listView_camera_info.TabIndex = 146;
            this.listView_camera_info.UseCompatibleStateImageBehavior = false;
            this.listView_camera_info.View = System.Windows.Forms.View.Details;
            this.listView_camera_info.SelectedIndexChanged += new System.EventHandler(this.listView_camera_info_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Camera";
            this.columnHeader1.Width = 200;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label28.Location = new System.Drawing.Point(6, 18);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(134, 15);
            this.label28.TabIndex = 147;
            this.label28.Text = "Camera Information";
            // 
            // imageListTabControl
            // 
            this.imageListTabControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabControl.ImageStream")));
            this.imageListTabControl.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabControl.Images.SetKeyName(0, "Info16x16.png");
            this.imageListTabControl.Images.SetKeyName(1, "Video16x16.png");
            this.imageListTabControl.Images.SetKeyName(2, "Others16x16.png");
            this.imageListTabControl.Images.SetKeyName(3, "picture_small.png");
            // 
            // garraRexCloseButton
            // 
            this.garraRexCloseButton.BackColor = System.Drawing.Color.Transparent;
            this.garraRexCloseButton.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.garraRexCloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garraRexCloseButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.garraRexCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.garraRexCloseButton.FlatAppearance.BorderSize = 0;
            this.garraRexCloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.garraRexCloseButton.Location = new System.Drawing.Point(533, 424);
            this.garraRexCloseButton.Name = "garraRexCloseButton";
            this.garraRexCloseButton.Size = new System.Drawing.Size(40, 40);
            this.garraRexCloseButton.TabIndex = 0;
            this.garraRexCloseButton.UseVisualStyleBackColor = false;
            this.garraRexCloseButton.Click += new System.EventHandler(this.garraRexCloseButton_Click);
            // 
            // tabPageOnvif
            // 
            this.tabPageOnvif.Controls.Add(this.siteDataPanel);
            this.tabPageOnvif.Location = new System.Drawing.Point(4, 24);
            this.tabPageOnvif.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageOnvif.Name = "tabPageOnvif";
            this.tabPageOnvif.Size = new System.Drawing.Size(657, 608);
            this.tabPageOnvif.TabIndex = 1;
            this.tabPageOnvif.Text = "Onvif";
            this.tabPageOnvif.UseVisualStyleBackColor = true;
            // 
            // siteDataPanel
            // 
            this.siteDataPanel.BackColor = System.Drawing.SystemColors.HighlightText;
            this.siteDataPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.siteDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.siteDataPanel.Controls.Add(this.labelConnectionPort);
            this.siteDataPanel.Controls.Add(this.ConnectionPort);
            this.siteDataPanel.Controls.Add(this.lblOnvifConnectionMode);
            this.siteDataPanel.Controls.Add(this.lblOnvifVideoConfig);
            this.siteDataPanel.Controls.Add(this.labelConnectionMode);
            this.siteDataPanel.Controls.Add(this.label36);
            this.siteDataPanel.Controls.Add(this.onvifip1Lbl);
            this.siteDataPanel.Controls.Add(this.onvifeIP1L);
            this.siteDataPanel.Controls.Add(this.onvifSerialNumLbl);
            this.siteDataPanel.Controls.Add(this.onvifSerialNumL);
            this.siteDataPanel.Controls.Add(this.onvifremarkLbl);
            this.siteDataPanel.Controls.Add(this.onvifRemarkL);
            this.siteDataPanel.Controls.Add(this.onvifaddress3Lbl);
            this.siteDataPanel.Controls.Add(this.onvifaddress2Lbl);
            this.siteDataPanel.Controls.Add(this.onvifaddress1Lbl);
            this.siteDataPanel.Controls.Add(this.onvifAddressL);
            this.siteDataPanel.Controls.Add(this.onvifUserNameLbl);
            this.siteDataPanel.Controls.Add(this.onvifUserNameL);
            this.siteDataPanel.Controls.Add(this.onvifModelLbl);
            this.siteDataPanel.Controls.Add(this.onvifReferenceCodeLbl);
            this.siteDataPanel.Controls.Add(this.onvifSiteNameLbl);
            this.siteDataPanel.Controls.Add(this.pictureBoxLogo);
            this.siteDataPanel.Controls.Add(this.onvifModelL);
            this.siteDataPanel.Controls.Add(this.onvifReferenceCodeL);
            this.siteDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteDataPanel.Location = new System.Drawing.Point(0, 0);
            this.siteDataPanel.Margin = new System.Windows.Forms.Padding(0);
            this.siteDataPanel.Name = "siteDataPanel";
            this.siteDataPanel.Size = new System.Drawing.Size(657, 608);
            this.siteDataPanel.TabIndex = 2;
            // 
            // labelConnectionPort
            // 
            this.labelConnectionPort.AutoEllipsis = true;
            this.labelConnectionPort.AutoSize = true;
            this.labelConnectionPort.BackColor = System.Drawing.Color.Transparent;
            this.labelConnectionPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnectionPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelConnectionPort.Location = new System.Drawing.Point(184, 263);
            this.labelConnectionPort.Name = "labelConnectionPort";
            this.labelConnectionPort.Size = new System.Drawing.Size(13, 17);
            this.labelConnectionPort.TabIndex = 76;
            this.labelConnectionPort.Text = "-";
            // 
            // ConnectionPort
            // 
            this.ConnectionPort.AutoSize = true;
            this.ConnectionPort.BackColor = System.Drawing.Color.Transparent;
            this.ConnectionPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectionPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ConnectionPort.Location = new System.Drawing.Point(15, 263);
            this.ConnectionPort.Name = "ConnectionPort";
            this.ConnectionPort.Size = new System.Drawing.Size(88, 17);
            this.ConnectionPort.TabIndex = 75;
            this.ConnectionPort.Text = "RTSP port:";
            // 
            // lblOnvifConnectionMode
            // 
            this.lblOnvifConnectionMode.AutoEllipsis = true;
            this.lblOnvifConnectionMode.AutoSize = true;
            this.lblOnvifConnectionMode.BackColor = System.Drawing.Color.Transparent;
            this.lblOnvifConnectionMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOnvifConnectionMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblOnvifConnectionMode.Location = new System.Drawing.Point(184, 229);
            this.lblOnvifConnectionMode.Name = "lblOnvifConnectionMode";
            this.lblOnvifConnectionMode.Size = new System.Drawing.Size(13, 17);
            this.lblOnvifConnectionMode.TabIndex = 74;
            this.lblOnvifConnectionMode.Text = "-";
            // 
            // lblOnvifVideoConfig
            // 
            this.lblOnvifVideoConfig.AutoEllipsis = true;
            this.lblOnvifVideoConfig.AutoSize = true;
            this.lblOnvifVideoConfig.BackColor = System.Drawing.Color.Transparent;
            this.lblOnvifVideoConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOnvifVideoConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblOnvifVideoConfig.Location = new System.Drawing.Point(184, 195);
            this.lblOnvifVideoConfig.Name = "lblOnvifVideoConfig";
            this.lblOnvifVideoConfig.Size = new System.Drawing.Size(13, 17);
            this.lblOnvifVideoConfig.TabIndex = 68;
            this.lblOnvifVideoConfig.Text = "-";
            // 
            // labelConnectionMode
            // 
            this.labelConnectionMode.AutoSize = true;
            this.labelConnectionMode.BackColor = System.Drawing.Color.Transparent;
            this.labelConnectionMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnectionMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelConnectionMode.Location = new System.Drawing.Point(15, 229);
            this.labelConnectionMode.Name = "labelConnectionMode";
            this.labelConnectionMode.Size = new System.Drawing.Size(138, 17);
            this.labelConnectionMode.TabIndex = 63;
            this.labelConnectionMode.Text = "Connection Mode:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label36.Location = new System.Drawing.Point(15, 195);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(154, 17);
            this.label36.TabIndex = 62;
            this.label36.Text = "Video configuration:";
            // 
            // onvifip1Lbl
            // 
            this.onvifip1Lbl.AutoEllipsis = true;
            this.onvifip1Lbl.AutoSize = true;
            this.onvifip1Lbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifip1Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifip1Lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifip1Lbl.Location = new System.Drawing.Point(321, 107);
            this.onvifip1Lbl.Name = "onvifip1Lbl";
            this.onvifip1Lbl.Size = new System.Drawing.Size(13, 17);
            this.onvifip1Lbl.TabIndex = 51;
            this.onvifip1Lbl.Text = "-";
            // 
            // onvifeIP1L
            // 
            this.onvifeIP1L.AutoSize = true;
            this.onvifeIP1L.BackColor = System.Drawing.Color.Transparent;
            this.onvifeIP1L.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifeIP1L.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifeIP1L.Location = new System.Drawing.Point(206, 107);
            this.onvifeIP1L.Name = "onvifeIP1L";
            this.onvifeIP1L.Size = new System.Drawing.Size(98, 17);
            this.onvifeIP1L.TabIndex = 50;
            this.onvifeIP1L.Text = "IP/sureLINK:";
            this.onvifeIP1L.Click += new System.EventHandler(this.label19_Click);
            // 
            // onvifSerialNumLbl
            // 
            this.onvifSerialNumLbl.AutoEllipsis = true;
            this.onvifSerialNumLbl.AutoSize = true;
            this.onvifSerialNumLbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifSerialNumLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifSerialNumLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifSerialNumLbl.Location = new System.Drawing.Point(321, 73);
            this.onvifSerialNumLbl.Name = "onvifSerialNumLbl";
            this.onvifSerialNumLbl.Size = new System.Drawing.Size(13, 17);
            this.onvifSerialNumLbl.TabIndex = 49;
            this.onvifSerialNumLbl.Text = "-";
            // 
            // onvifSerialNumL
            // 
            this.onvifSerialNumL.AutoSize = true;
            this.onvifSerialNumL.BackColor = System.Drawing.Color.Transparent;
            this.onvifSerialNumL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifSerialNumL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifSerialNumL.Location = new System.Drawing.Point(206, 73);
            this.onvifSerialNumL.Name = "onvifSerialNumL";
            this.onvifSerialNumL.Size = new System.Drawing.Size(83, 17);
            this.onvifSerialNumL.TabIndex = 48;
            this.onvifSerialNumL.Text = "Serial no.:";
            // 
            // onvifremarkLbl
            // 
            this.onvifremarkLbl.AutoEllipsis = true;
            this.onvifremarkLbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifremarkLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifremarkLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifremarkLbl.Location = new System.Drawing.Point(93, 420);
            this.onvifremarkLbl.Name = "onvifremarkLbl";
            this.onvifremarkLbl.Size = new System.Drawing.Size(417, 53);
            this.onvifremarkLbl.TabIndex = 47;
            this.onvifremarkLbl.Text = "-";
            // 
            // onvifRemarkL
            // 
            this.onvifRemarkL.AutoSize = true;
            this.onvifRemarkL.BackColor = System.Drawing.Color.Transparent;
            this.onvifRemarkL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifRemarkL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifRemarkL.Location = new System.Drawing.Point(15, 420);
            this.onvifRemarkL.Name = "onvifRemarkL";
            this.onvifRemarkL.Size = new System.Drawing.Size(68, 17);
            this.onvifRemarkL.TabIndex = 46;
            this.onvifRemarkL.Text = "Remark:";
            // 
            // onvifaddress3Lbl
            // 
            this.onvifaddress3Lbl.AutoEllipsis = true;
            this.onvifaddress3Lbl.AutoSize = true;
            this.onvifaddress3Lbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifaddress3Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifaddress3Lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifaddress3Lbl.Location = new System.Drawing.Point(93, 390);
            this.onvifaddress3Lbl.Name = "onvifaddress3Lbl";
            this.onvifaddress3Lbl.Size = new System.Drawing.Size(13, 17);
            this.onvifaddress3Lbl.TabIndex = 45;
            this.onvifaddress3Lbl.Text = "-";
            // 
            // onvifaddress2Lbl
            // 
            this.onvifaddress2Lbl.AutoEllipsis = true;
            this.onvifaddress2Lbl.AutoSize = true;
            this.onvifaddress2Lbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifaddress2Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifaddress2Lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifaddress2Lbl.Location = new System.Drawing.Point(93, 357);
            this.onvifaddress2Lbl.Name = "onvifaddress2Lbl";
            this.onvifaddress2Lbl.Size = new System.Drawing.Size(13, 17);
            this.onvifaddress2Lbl.TabIndex = 44;
            this.onvifaddress2Lbl.Text = "-";
            // 
            // onvifaddress1Lbl
            // 
            this.onvifaddress1Lbl.AutoEllipsis = true;
            this.onvifaddress1Lbl.AutoSize = true;
            this.onvifaddress1Lbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifaddress1Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifaddress1Lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifaddress1Lbl.Location = new System.Drawing.Point(93, 328);
            this.onvifaddress1Lbl.Name = "onvifaddress1Lbl";
            this.onvifaddress1Lbl.Size = new System.Drawing.Size(13, 17);
            this.onvifaddress1Lbl.TabIndex = 43;
            this.onvifaddress1Lbl.Text = "-";
            // 
            // onvifAddressL
            // 
            this.onvifAddressL.AutoSize = true;
            this.onvifAddressL.BackColor = System.Drawing.Color.Transparent;
            this.onvifAddressL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifAddressL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifAddressL.Location = new System.Drawing.Point(15, 327);
            this.onvifAddressL.Name = "onvifAddressL";
            this.onvifAddressL.Size = new System.Drawing.Size(72, 17);
            this.onvifAddressL.TabIndex = 42;
            this.onvifAddressL.Text = "Address:";
            // 
            // onvifUserNameLbl
            // 
            this.onvifUserNameLbl.AutoEllipsis = true;
            this.onvifUserNameLbl.AutoSize = true;
            this.onvifUserNameLbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifUserNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifUserNameLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifUserNameLbl.Location = new System.Drawing.Point(418, 195);
            this.onvifUserNameLbl.Name = "onvifUserNameLbl";
            this.onvifUserNameLbl.Size = new System.Drawing.Size(13, 17);
            this.onvifUserNameLbl.TabIndex = 41;
            this.onvifUserNameLbl.Text = "-";
            // 
            // onvifUserNameL
            // 
            this.onvifUserNameL.AutoSize = true;
            this.onvifUserNameL.BackColor = System.Drawing.Color.Transparent;
            this.onvifUserNameL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifUserNameL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifUserNameL.Location = new System.Drawing.Point(307, 195);
            this.onvifUserNameL.Name = "onvifUserNameL";
            this.onvifUserNameL.Size = new System.Drawing.Size(86, 17);
            this.onvifUserNameL.TabIndex = 40;
            this.onvifUserNameL.Text = "Username:";
            // 
            // onvifModelLbl
            // 
            this.onvifModelLbl.AutoEllipsis = true;
            this.onvifModelLbl.AutoSize = true;
            this.onvifModelLbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifModelLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifModelLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifModelLbl.Location = new System.Drawing.Point(418, 165);
            this.onvifModelLbl.Name = "onvifModelLbl";
            this.onvifModelLbl.Size = new System.Drawing.Size(13, 17);
            this.onvifModelLbl.TabIndex = 35;
            this.onvifModelLbl.Text = "-";
            // 
            // onvifReferenceCodeLbl
            // 
            this.onvifReferenceCodeLbl.AutoEllipsis = true;
            this.onvifReferenceCodeLbl.AutoSize = true;
            this.onvifReferenceCodeLbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifReferenceCodeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifReferenceCodeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifReferenceCodeLbl.Location = new System.Drawing.Point(184, 165);
            this.onvifReferenceCodeLbl.Name = "onvifReferenceCodeLbl";
            this.onvifReferenceCodeLbl.Size = new System.Drawing.Size(13, 17);
            this.onvifReferenceCodeLbl.TabIndex = 34;
            this.onvifReferenceCodeLbl.Text = "-";
            // 
            // onvifSiteNameLbl
            // 
            this.onvifSiteNameLbl.AutoEllipsis = true;
            this.onvifSiteNameLbl.BackColor = System.Drawing.Color.Transparent;
            this.onvifSiteNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifSiteNameLbl.ForeColor = System.Drawing.Color.Black;
            this.onvifSiteNameLbl.Location = new System.Drawing.Point(205, 32);
            this.onvifSiteNameLbl.Name = "onvifSiteNameLbl";
            this.onvifSiteNameLbl.Size = new System.Drawing.Size(294, 24);
            this.onvifSiteNameLbl.TabIndex = 32;
            this.onvifSiteNameLbl.Text = "Site name";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLogo.BackgroundImage = global::VV.Properties.Resources.onvifLogo_40x40;
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLogo.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxLogo.Location = new System.Drawing.Point(5, 4);
            this.pictureBoxLogo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(192, 144);
            this.pictureBoxLogo.TabIndex = 31;
            this.pictureBoxLogo.TabStop = false;
            // 
            // onvifModelL
            // 
            this.onvifModelL.AutoSize = true;
            this.onvifModelL.BackColor = System.Drawing.Color.Transparent;
            this.onvifModelL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifModelL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifModelL.Location = new System.Drawing.Point(307, 165);
            this.onvifModelL.Name = "onvifModelL";
            this.onvifModelL.Size = new System.Drawing.Size(56, 17);
            this.onvifModelL.TabIndex = 30;
            this.onvifModelL.Text = "Model:";
            this.onvifModelL.Click += new System.EventHandler(this.onvifModelL_Click);
            // 
            // onvifReferenceCodeL
            // 
            this.onvifReferenceCodeL.AutoSize = true;
            this.onvifReferenceCodeL.BackColor = System.Drawing.Color.Transparent;
            this.onvifReferenceCodeL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onvifReferenceCodeL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.onvifReferenceCodeL.Location = new System.Drawing.Point(15, 165);
            this.onvifReferenceCodeL.Name = "onvifReferenceCodeL";
            this.onvifReferenceCodeL.Size = new System.Drawing.Size(83, 17);
            this.onvifReferenceCodeL.TabIndex = 29;
            this.onvifReferenceCodeL.Text = "Ref. code:";
            // 
            // ViewSiteDetailForm
            // 
            this.AcceptButton = this.garraRexCloseButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.garraRexCloseButton;
            this.ClientSize = new System.Drawing.Size(665, 636);
            this.Controls.Add(this.tabControlViewSiteDetail);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "ViewSiteDetailForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View site detail";
            this.Shown += new System.EventHandler(this.ViewSiteDetailForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewSiteDetailForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControlViewSiteDetail.ResumeLayout(false);
            this.tabPageGarraRex.ResumeLayout(false);
            this.tabControlGarraRex.ResumeLayout(false);
            this.tabPageGarraRexInfo.ResumeLayout(false);
            this.tabPageGarraRexInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garraRexSitePreviewPictureBox)).EndInit();
            this.tabPageGarraRexCamImage.ResumeLayout(false);
            this.tabPageGarraRexCamImage.PerformLayout();
            this.tabPageOnvif.ResumeLayout(false);
            this.siteDataPanel.ResumeLayout(false);
            this.siteDataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the GarraRex preview picture from the site's default reference image.
        /// </summary>
        void m_garraRexCameraImageViewerManager_OnGetDefaultReferenceImageEvent(string siteID, Image defaultImage)
        {
            // Same numeric site filter as the camera list handler. A null image leaves the logo
            // from DisplaySiteInfo in place.
            if (int.Parse(siteID) == int.Parse(m_siteObj.SiteID))
            {
                if (defaultImage != null)
                {
                    // Switch from Center to Zoom so the reference image fills the box instead of
                    // the small logo layout.
                    this.garraRexSitePreviewPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
                    // Replaces the GarraRex logo set in DisplaySiteInfo; the ONVIF page's picture
                    // is never touched here.
                    this.garraRexSitePreviewPictureBox.BackgroundImage = defaultImage;
                }
            }
        }

        /// <summary>
        /// Fills the camera list for this site, sorted by camera index, and enables or hides the
        /// list and viewer depending on whether any camera exists.
        /// </summary>
        void m_garraRexCameraImageViewerManager_OnGetCameraListWithRefImageAvailable(string siteID, List<int> camIndex, List<string> cameraName, List<SiteCameraImageInfo> siteCameraImageInfoList)
        {
            // Array.Sort needs arrays; it throws ArgumentException if the names array is shorter
            // than the index array. Example: indexes [3, 1] with names [C, A] become [1, 3] and
            // [A, C].
            int[] camIndexArray = camIndex.ToArray();
            string[] cameraNameArray = cameraName.ToArray();

            // Array.Sort(keys, items) reorders the names together with the camera indexes, so each
            // name stays paired with its index and the list shows cameras in ascending index
            // order.
            Array.Sort(camIndexArray, cameraNameArray);

            // Rebinds the parameters to new lists, so the caller's lists keep their original
            // order.
            camIndex = new List<int>(camIndexArray);
            cameraName = new List<string>(cameraNameArray);

            // The manager can report results for other sites, so only this form's site is handled.
            // Site IDs are compared as numbers, so "007" matches "7". int.Parse throws
            // FormatException on a non-numeric ID.
            if (int.Parse(siteID) == int.Parse(m_siteObj.SiteID))
            {

                // With no cameras, the list is disabled and the viewer is hidden. The list stays
                // empty.
                if (camIndex.Count == 0)
                {
                    listView_camera_info.Enabled = false;
                    welroNo.Visible = false;
                    return;
                }
                else
                {
                    listView_camera_info.Enabled = true;
                    welroNo.Visible = true;
                }
               
                // Loops over the name count and reads camIndex[i] at the same position, so both
                // lists must have equal length.
                for (int i = 0; i < cameraName.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = cameraName[i];
                    this.listView_camera_info.Items.Add(item);

                    // m_cameraIndex must stay parallel to listView_camera_info.Items, because the
                    // selection handler maps a row position straight to a camera index.
                    m_cameraIndex.Add(camIndex[i]);
                }

                if (listView_camera_info.Items.Count > 0)
                {
                    // Selecting the first row raises SelectedIndexChanged, which loads that
                    // camera's image into the viewer.
                    listView_camera_info.Items[0].Selected = true;
                }

            }
        }

        /// <summary>
        /// Wired to Shown in InitializeComponent; currently does nothing.
        /// </summary>
        private void ViewSiteDetailForm_Shown(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Fills only the page that matches the site type. Other site types leave every label at
        /// its designer text.
        /// </summary>
        private void DisplaySiteInfo()
        {
            // Keeps the dialog above other windows while it is open.
            TopMost = true;
            this.BringToFront();

            // Hide the headers before a tab is chosen, so the user never sees the tab strip.
            HideTabPageMenu();      

            // sureREC sites share the GarraRex page layout.
            if (m_siteObj.siteType == SiteType.GarraRex || m_siteObj.siteType == SiteType.sureREC)
            {
                this.tabControlViewSiteDetail.SelectTab((int)TabPage.GarraRex);
                tabControlGarraRex.SelectTab((int)TabPageGarraRex.ViewImage);
                tabControlGarraRex.SelectTab((int)TabPageGarraRex.SiteInfo);  // show site info first, and then fill in data info

                // Values are copied unchanged into labels; a null value leaves the label with
                // empty text.
                garraRexsiteIDLbl.Text = m_siteObj.SiteID;
                garraRexSiteNameLbl.Text = m_siteObj.Name;
                garraRexreferenceCodeLbl.Text = m_siteObj.Ref_Code;
                garraRexSerialNumLbl.Text = m_siteObj.Serial_Num;
                garraRexip1Lbl.Text = m_siteObj.Phone;
                ip2lbl.Text = m_siteObj.Phone2;
                // Dev_Type values other than 0, 1 and 2 leave the designer's "-" text in place.
                switch (Convert.ToInt16(m_siteObj.Dev_Type))
                {
                    case 0:
                        // Only these captions are translated here; they are set after
                        // TranslateAllControls has already run in the constructor.
                        garraRexconnectionTypeLbl.Text = LangTranslationLib.LangTranslator.Translate("LAN");
                        break;

                    case 1:
                        garraRexconnectionTypeLbl.Text = LangTranslationLib.LangTranslator.Translate("Broadband");
                        break;

                    case 2:
                        garraRexconnectionTypeLbl.Text = LangTranslationLib.LangTranslator.Translate("Narrowband");
                        break;
                }
                garraRexmodelLbl.Text = m_siteObj.Model;
                garraRexaddress1Lbl.Text = m_siteObj.Address1;
                garraRexaddress2Lbl.Text = m_siteObj.Address2;
                garraRexaddress3Lbl.Text = m_siteObj.Address3;
                garraRexremarkLbl.Text = m_siteObj.remarks;

                // Reset to the centered logo. The default-image handler later swaps in the site
                // image with Zoom.
                garraRexSitePreviewPictureBox.BackgroundImageLayout = ImageLayout.Center;
                // Properties.Resources returns the image stored in the project's resources.
                garraRexSitePreviewPictureBox.BackgroundImage = Properties.Resources.GarraRexLogo120;
            }
            else if (m_siteObj.siteType == SiteType.Onvif || m_siteObj.siteType == SiteType.GarraRexMPOnvif || m_siteObj.siteType == SiteType.GarraRexMQOnvif)
            {
                // Resets the ONVIF logo; no reference image handler changes this picture box.
                this.pictureBoxLogo.BackgroundImage = Properties.Resources.onvifLogo_40x40;
                // The ONVIF page has no camera list, so callbacks for these sites still fill only
                // the GarraRex page's controls, which stay hidden.
                this.tabControlViewSiteDetail.SelectTab((int)TabPage.Onvif); // onvif

                onvifSiteNameLbl.Text = m_siteObj.Name;
                onvifReferenceCodeLbl.Text = m_siteObj.Ref_Code;
                onvifSerialNumLbl.Text = m_siteObj.Serial_Num;
                onvifip1Lbl.Text = m_siteObj.Phone;
                // For these site types OnvifConfig must be non-null, or these property reads throw
                // NullReferenceException.
                lblOnvifConnectionMode.Text = m_siteObj.OnvifConfig.ConnectionMode.ToString();
                lblOnvifVideoConfig.Text = m_siteObj.OnvifConfig.Name;
                // ConnectionPort is shown next to the designer caption "RTSP port:".
                labelConnectionPort.Text = m_siteObj.OnvifConfig.ConnectionPort.ToString();
                onvifModelLbl.Text = m_siteObj.Model;
                onvifUserNameLbl.Text = m_siteObj.userName;
                onvifaddress1Lbl.Text = m_siteObj.Address1;
                onvifaddress2Lbl.Text = m_siteObj.Address2;
                onvifaddress3Lbl.Text = m_siteObj.Address3;
                onvifremarkLbl.Text = m_siteObj.remarks;
            }
        }

        /// <summary>
        /// Hide the tab page menu.  The whole form should look like 1 page only
        /// </summary>
        private void HideTabPageMenu()
        {
            // Fixed-size tab headers one pixel high in button style are almost invisible. Tabs are
            // then switched only from code.
            tabControlViewSiteDetail.SizeMode = TabSizeMode.Fixed;
            // Zero width with a one-pixel height leaves almost no header area, so the pages fill
            // the form.
            tabControlViewSiteDetail.ItemSize = new System.Drawing.Size(0, 1);
            tabControlViewSiteDetail.Appearance = TabAppearance.Buttons;
        }

        /// <summary>
        /// Runs once the dialog is closing, by the close button, Escape, Enter or the title bar.
        /// </summary>
        private void ViewSiteDetailForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Detach before disposing the manager so no callback reaches a closed form.
            m_garraRexCameraImageViewerManager.OnGetCameraListWithRefImageAvailable -= m_garraRexCameraImageViewerManager_OnGetCameraListWithRefImageAvailable;
            m_garraRexCameraImageViewerManager.OnGetDefaultReferenceImageEvent -= m_garraRexCameraImageViewerManager_OnGetDefaultReferenceImageEvent;

            // After this, GetReferenceImage must not be called again on this manager.
            m_garraRexCameraImageViewerManager.Dispose();
        }

        #region User Interface Event Handler

        /// <summary>
        /// Matches the button's own DialogResult, so the caller sees Cancel for every normal close.
        /// </summary>
        private void garraRexCloseButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        /// <summary>
        /// Wired to the ONVIF IP caption's Click event in InitializeComponent; removing it needs
        /// the wiring removed there too.
        /// </summary>
        private void label19_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the GarraRex serial number caption's Click event; empty.
        /// </summary>
        private void telelEyeSerialNumL_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the GarraRex serial number value label's Click event; empty.
        /// </summary>
        private void telelEyeSerialNumLbl_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the ONVIF model caption's Click event; empty.
        /// </summary>
        private void onvifModelL_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Values must match the order in which InitializeComponent adds the pages to
        /// tabControlViewSiteDetail.
        /// </summary>
        private enum TabPage
        {
            /// <summary>
            /// GarraRex is added first, so it is index 0; Onvif is index 1.
            /// </summary>
            GarraRex = 0,
            Onvif = 1
        }

        /// <summary>
        /// Values must match the order of the pages in tabControlGarraRex.
        /// </summary>
        private enum TabPageGarraRex
        {
            /// <summary>
            /// SiteInfo is the first page and ViewImage the second, as added in
            /// InitializeComponent.
            /// </summary>
            SiteInfo = 0,
            ViewImage = 1
        }

        /// <summary>
        /// Sets the same Cancel result as the close button handler.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

      

        /// <summary>
        /// Loads the selected camera's image into the viewer. The list allows only one selected
        /// row, so index 0 is the only selection.
        /// </summary>
        private void listView_camera_info_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when a row is deselected, and the selection is then
            // empty.
            if (this.listView_camera_info.SelectedIndices != null && this.listView_camera_info.SelectedIndices.Count > 0)
            {
                // The row text is the camera name from the callback's sorted name list.
                string cameraName = this.listView_camera_info.SelectedItems[0].Text;
                // The row position indexes m_cameraIndex; with rows sorted [A, C] and indexes [1,
                // 3], selecting row 1 passes camera index 3.
                this.welroNo.SetSiteInfo(m_siteObj.SiteID, m_cameraIndex[this.listView_camera_info.SelectedIndices[0]], cameraName, WelroNo.WelroNo.DisplayType.ReadOnly);
            }
        }
       

       
    }
}
