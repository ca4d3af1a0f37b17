/*
 * Edits one site indicator sensor in a dialog and shows a live preview of its icon and label.
 * SetSiteNameList should be called before SetGlobalSensorObj, because SetSiteName looks the
 * sensor's site ID up in those lists. SetGlobalSensorObj copies the caller's sensor into the
 * working object m_sensor and keeps the caller's object for comparison and reverting. Only after
 * that does it attach the selection handlers, which then update m_sensor and redraw the preview as
 * the user edits. When the form closes, it may prompt to save, then raises
 * OnPropertyFormCloseEvent once with the delete flag and either the working or the initial sensor,
 * and finally detaches the handlers.
 */
#region DotNet namespaces
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion DotNet namespaces

#region GarraRex namespaces

using LangTranslationLib;

#endregion GarraRex namespaces

namespace VV
{
    public  class GlobalSensorProperties : Form
    {

        /// <summary>
        /// Raised from the closing handler with the delete flag and the sensor the owner should
        /// keep, which is either the edited working copy or the initial object.
        /// </summary>
        public delegate void PropertyFormCloseEvent(object sender, EventArgs e, bool delete, SensorObj newSensor);
        public event PropertyFormCloseEvent OnPropertyFormCloseEvent;

        /// <summary>
        /// Carries the site name text shown after each site selection change, once the handlers are
        /// attached.
        /// </summary>
        public delegate void SiteNameChangeEvent(object sender, EventArgs e, string siteName);
        public event SiteNameChangeEvent OnSiteNameChangeEvent;

        /// <summary>
        /// Parallel lists: the name at index i belongs to the ID at index i, and both lookups rely
        /// on this.
        /// </summary>
        private ArrayList m_SiteNameList = new ArrayList();
        private ArrayList m_SiteIDList = new ArrayList();
        /// <summary>
        /// Working copy that the handlers edit; on cancel or revert it is replaced by the initial
        /// object itself.
        /// </summary>
        private SensorObj m_sensor = new SensorObj();
        /// <summary>
        /// The caller's object, used by CheckEditOrNot for comparison and handed back on cancel or
        /// revert.
        /// </summary>
        private SensorObj m_initialSensorObj = new SensorObj();
        /// <summary>
        /// Set only by the Delete button and passed to the owner in the close event.
        /// </summary>
        private bool m_isDelete = false;
        /// <summary>
        /// Stays true until OK succeeds or Cancel runs, and decides whether closing asks to save.
        /// </summary>
        private bool m_isRequest = true;

        private IContainer components;
        private PictureBox previewPictureBox;
        private Button cancelBTN;
        private Button okBTN;
        private ComboBox sizeComboBox;
        private Label label1;
        private ComboBox comboBox_enable;
        private ComboBox siteNameComboBox;
        private Label label4;
        private Label label3;
        private Label label2;
        private ComboBox comboBox_ID;
        private Label label6;
        private ImageList imageList_others;
        private GroupBox groupBox1;
        private TextBox nameTextBox;
        private Button button_delete;
        private CheckBox defaultNameCheckBox;

        #region Constructors

        /// <summary>
        /// The SelectedIndex assignments here run before any selection handler is attached, so they
        /// do not touch m_sensor.
        /// </summary>
        public GlobalSensorProperties()
        {
            InitializeComponent();

            // Enabled and ID 1 are the defaults until a sensor is loaded.
            comboBox_enable.SelectedIndex = 0;

            // Sensor IDs offered are 1 to 100.
            for (int i = 1; i <= 100; i++)
            {
                comboBox_ID.Items.Add(i);
            }
            comboBox_ID.SelectedIndex = 0;

            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
        }

        #endregion Constructors

        #region Set Methods

        /// <summary>
        /// A non-string entry in nameList throws InvalidCastException in the foreach below.
        /// </summary>
        public void SetSiteNameList(ArrayList nameList, ArrayList idList)
        {
            // These are the caller's lists, not copies, so later changes to them affect GetSitID
            // and SetSiteName.
            m_SiteNameList = nameList;
            m_SiteIDList = idList;

            siteNameComboBox.Items.Clear();
            foreach(string s in nameList)
            {
                siteNameComboBox.Items.Add(s);
            }
        }

        /// <summary>
        /// Selecting an index fires the site handler only if SetGlobalSensorObj has already
        /// attached it.
        /// </summary>
        public void SetSiteName(int id)
        {
            for (int i = 0; i < m_SiteNameList.Count; i++)
            {
                // The ID list runs parallel to the name list and must hold boxed ints at the same
                // positions.
                int iTemp = (int)m_SiteIDList[i];
                // There is no break, so with duplicate IDs the last match wins. With no match, the
                // selection stays as it was.
                if (id == iTemp)
                {
                 siteNameComboBox.SelectedIndex = i;
                }

            }
        }


        /// <summary>
        /// Called from SetGlobalSensorObj before the handler is attached, so m_sensor.size keeps
        /// the loaded value, for example 48, until the user picks a size.
        /// </summary>
        public void SetSize(int size)
        {
            // Only 32 maps to Small. Any other size shows Large and becomes 64 once the size is
            // changed.
            if (size == 32)
            {
                sizeComboBox.SelectedIndex = 0;
            }
            else
            {
                sizeComboBox.SelectedIndex = 1;
            }
        }


        /// <summary>
        /// If called after loading, the selection change runs comboBox_enable_SelectedIndexChanged,
        /// which shifts imageID.
        /// </summary>
        public void SetEnable(bool enable)
        {
            if (enable)
            {
                comboBox_enable.SelectedIndex = 0;
            }
            else
            {
                comboBox_enable.SelectedIndex = 1;
            }
        }


        /// <summary>
        /// Only changes the reference text appended to the preview name; showReference decides
        /// whether it is drawn.
        /// </summary>
        public void SetSiteShortFont(string name)
        {
            m_sensor.siteShortFont = name;
            DrawImage();
        }


        /// <summary>
        /// Fields are copied one by one into the existing working object, so editing m_sensor
        /// leaves s unchanged.
        /// </summary>
        public void SetGlobalSensorObj(SensorObj s)
        {
            m_initialSensorObj = s;
            m_sensor.siteShortFont = s.siteShortFont;
            m_sensor.active = s.active;
            m_sensor.siteID = s.siteID;
            m_sensor.imageID = s.imageID;
            m_sensor.size = s.size;
            m_sensor.sensorID = s.sensorID;

            // Selects the matching entry for IDs 1 to 100 while the ID handler is still detached.
            comboBox_ID.Text = s.sensorID.ToString();
            m_sensor.name = s.name;

            m_sensor.showReference = s.showReference;
            // The CheckedChanged handler is attached in InitializeComponent, so this assignment
            // can already run defaultNameCheckBox_CheckedChanged and redraw.
            defaultNameCheckBox.Checked = s.showReference;

            // Display properties
            nameTextBox.Text = s.name;
            SetEnable(s.active);
            SetSiteName(s.siteID);
            SetSize(s.size);


            // Handlers are attached only after the controls hold the loaded values, so filling
            // them in above does not run the handlers. Otherwise SetEnable would shift imageID and
            // SetSize would rewrite size.
            comboBox_ID.SelectedIndexChanged+=new EventHandler(comboBox_ID_SelectedIndexChanged);
            comboBox_enable.SelectedIndexChanged+=new EventHandler(comboBox_enable_SelectedIndexChanged);
            siteNameComboBox.SelectedIndexChanged+=new EventHandler(siteNameComboBox_SelectedIndexChanged);
            sizeComboBox.SelectedIndexChanged+=new EventHandler(sizeComboBox_SelectedIndexChanged);
            // The name is taken on every keystroke, so the preview follows typing.
            nameTextBox.TextChanged+=new EventHandler(comboBox_Name_MouseLeave);

            DrawImage();
        }		

        #endregion Set Methods

        #region Private Methods, EventHandling

        /// <summary>
        /// Index 0 (Small) gives 32 and anything else gives 64. A loaded 32 switched to Large
        /// becomes 64, and CheckEditOrNot then reports an edit.
        /// </summary>
        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sizeComboBox.SelectedIndex == 0)
            {
                m_sensor.size = 32;
            }
            else
            {
                m_sensor.size = 64;
            }
            DrawImage();
        }

        private void siteNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnSiteNameChangeEvent != null)
            {
                // Only the owner is told about the new site. m_sensor.siteID is updated on save.
                OnSiteNameChangeEvent(sender, e, siteNameComboBox.Text);
            }
        }

        /// <summary>
        /// Example: imageID 0 while active; choosing False gives active false and imageID 1;
        /// choosing True again gives imageID 0.
        /// </summary>
        private void comboBox_enable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // True
            if (comboBox_enable.SelectedIndex == 0)
            {
                if (!m_sensor.active)
                {
                    m_sensor.active = true;
                    // The active and inactive icons sit at adjacent ImageList indices, with the
                    // active one first. The guard on m_sensor.active keeps a repeated selection
                    // from shifting the index twice.
                    m_sensor.imageID = m_sensor.imageID - 1;
                    DrawImage();
                }
            }
                // False
            else
            {
                if (m_sensor.active && comboBox_enable.SelectedIndex == 1)
                {
                    m_sensor.active = false;
                    m_sensor.imageID = m_sensor.imageID + 1;
                    DrawImage();
                }
            }
        }

        /// <summary>
        /// Runs in this order: optional save prompt, revert if unchanged, owner notification, then
        /// handler removal.
        /// </summary>
        private void Properties_FormClosing(object sender, FormClosingEventArgs e)
        {

            // m_isRequest is cleared by OK and Cancel, so only other ways of closing ask about
            // unsaved changes.
            if (m_isRequest)
            {
                if (CheckEditOrNot())
                {
                    DialogResult msgResult = MessageBox.Show(
                        LangTranslator.Translate("Would you like to save the changes?"),
                        LangTranslator.Translate("Site Indicator Properties"),
                        MessageBoxButtons.YesNo);

                    if (msgResult == DialogResult.Yes)
                    {
                        if (!SaveBeforeClose())
                        {
                            // A refused or invalid save keeps the dialog open.
                            e.Cancel = true;
                            return;
                        }
                    }

                    else
                    {
                        // Reverting hands back the same object the owner passed to
                        // SetGlobalSensorObj, not a copy of it.
                        m_sensor = m_initialSensorObj;
                    }
                }


            }

            // When nothing differs from the initial values, the owner gets the initial object
            // itself rather than the working copy.
            if (e.CloseReason == CloseReason.UserClosing && !CheckEditOrNot())
            {
                m_sensor = m_initialSensorObj;
            }

            if (OnPropertyFormCloseEvent != null)
            {
                // The delete flag and the sensor go to the owner together; EventArgs is always
                // null here.
                OnPropertyFormCloseEvent(this, null, m_isDelete, m_sensor);
            }


            // These match the subscriptions made in SetGlobalSensorObj, so the handlers do not
            // stack if the form is loaded again.
            this.comboBox_ID.SelectedIndexChanged -= new System.EventHandler(this.comboBox_ID_SelectedIndexChanged);
            this.comboBox_enable.SelectedIndexChanged -= new System.EventHandler(this.comboBox_enable_SelectedIndexChanged);
            this.siteNameComboBox.SelectedIndexChanged -= new System.EventHandler(this.siteNameComboBox_SelectedIndexChanged);
            this.sizeComboBox.SelectedIndexChanged -= new System.EventHandler(this.sizeComboBox_SelectedIndexChanged);
            this.nameTextBox.TextChanged -= new System.EventHandler(this.comboBox_Name_MouseLeave);
        }

        /// <summary>
        /// If the save is refused or invalid, DialogResult is not set, so the dialog stays open.
        /// </summary>
        private void okBTN_Click(object sender, EventArgs e)
        {
            if (SaveBeforeClose())
            {
                m_isRequest = false;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// On success, only active, siteID and name are written here, because size, imageID and
        /// showReference were already updated by the handlers. On failure m_sensor is left
        /// untouched.
        /// </summary>
        private bool SaveBeforeClose()
        {

            // An empty name only prompts when no reference code is appended, because then the
            // marker would show no text at all.
            if (nameTextBox.Text == string.Empty && !defaultNameCheckBox.Checked)
            {
                DialogResult msgResult = MessageBox.Show(
                    LangTranslator.Translate("Component has empty name, do you want to continue?"),
                    LangTranslator.Translate("Properties Form"),
                    MessageBoxButtons.YesNo);

                if (msgResult != DialogResult.Yes)
                {
                    return false;
                }
            }

            // A site is mandatory; -1 means nothing is selected.
            if (siteNameComboBox.SelectedIndex < 0)
            {
                MessageBox.Show(LangTranslator.Translate("Please select a site!"));
                return false;
            }

            m_sensor.active = comboBox_enable.SelectedIndex == 0 ? true : false;
            // If no list entry matches the trimmed name, the initial site ID is kept.
            m_sensor.siteID = GetSitID(siteNameComboBox.Text);
            m_sensor.name = nameTextBox.Text;
            

            return true;
        }

        /// <summary>
        /// Cancel also sets DialogResult.OK, so the owner tells the outcomes apart by the sensor
        /// and the flag in the close event.
        /// </summary>
        private void cancelBTN_Click(object sender, EventArgs e)
        {
            m_sensor = m_initialSensorObj;
            m_isRequest = false;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Any exception is swallowed, for example an imageID outside the six ImageList entries or
        /// a null siteShortFont when showReference is set, and the preview is then left blank.
        /// </summary>
        private void DrawImage()
        {
            try
            {
                String text = String.Empty;

                // clear the panel first
                Graphics g = this.previewPictureBox.CreateGraphics();
                // Refresh wipes the previous drawing first. Drawing through CreateGraphics is not
                // kept across repaints, which is why the Shown handler draws again.
                this.previewPictureBox.Refresh();

                // Draw the image
                Rectangle ds = new Rectangle(0, 15, m_sensor.size, m_sensor.size);
                g.DrawImage(imageList_others.Images[m_sensor.imageID], ds);

                // Draw the name
                Font f1 = new Font(FontFamily.GenericSerif, 10);
                Brush textBrush = new SolidBrush(Color.Black);
                text = m_sensor.name;

                if (m_sensor.showReference)
                {
                    // For example, name "North" with short name "NS " gives "North(NS)".
                    text += "(" + m_sensor.siteShortFont.Trim() + ")";
                }

                g.DrawString(text, f1, textBrush, 0, 0);

                g.Dispose();
            }
            catch
            {}
        }

        /// <summary>
        /// Items are the ints 1 to 100, so their text always parses.
        /// </summary>
        private void comboBox_ID_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_sensor.sensorID = Convert.ToInt32(comboBox_ID.Text);
            DrawImage();
        }

        /// <summary>
        /// Attached to TextChanged, not to a mouse event, so it runs on every change to the name
        /// text.
        /// </summary>
        private void comboBox_Name_MouseLeave(object sender, EventArgs e)
        {
            m_sensor.name = nameTextBox.Text;
            DrawImage();
        }

        /// <summary>
        /// Matches after trimming both sides. Unlike SetSiteName, the first match wins: with names
        /// "A " and "A" holding IDs 3 and 5, "A" gives 3.
        /// </summary>
        private int GetSitID(string name)
        {
            for (int i = 0; i < m_SiteNameList.Count; i++)
            {
                string temp = (string)m_SiteNameList[i];
                if (temp.Trim().Equals(name.Trim()))
                {
                    return (int)m_SiteIDList[i];
                }
            }

            return m_initialSensorObj.siteID;
        }

        /// <summary>
        /// Draws once the form is visible, because drawings made earlier through CreateGraphics are
        /// not kept.
        /// </summary>
        private void GlobalSensorProperties_Shown(object sender, EventArgs e)
        {
            DrawImage();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            m_isDelete = true;
            // Delete goes through the cancel path, so the owner receives the unedited sensor with
            // the delete flag set.
            cancelBTN_Click(sender, e);
        }

        /// <summary>
        /// okBTN_Click ignores its arguments, so passing null is harmless.
        /// </summary>
        private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)Keys.Return)
            {
                // Enter in the name box acts as OK.
                okBTN_Click(this,null);
                
            }
        }

        private void defaultNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_sensor.showReference = defaultNameCheckBox.Checked;
            DrawImage();
        }

        /// <summary>
        /// sensorID and siteShortFont are not compared, so changing only those does not count as an
        /// edit.
        /// </summary>
        private bool CheckEditOrNot()
        {
            if (m_sensor.name != m_initialSensorObj.name)
            {
                return true;
            }            
            if (m_initialSensorObj.imageID != m_sensor.imageID)
                return true;
            if (m_sensor.siteID != m_initialSensorObj.siteID)
                return true;
            if (m_initialSensorObj.showReference != m_sensor.showReference)
                return true;
            if (m_sensor.active != m_initialSensorObj.active)
                return true;
            if (m_initialSensorObj.size != m_sensor.size)
                return true;
           
            return false;
        }

        #endregion Private Methods, EventHandling

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The ID combo box and its label are hidden, the name is limited to 10
        /// characters, and the six icons load from resources. The handlers for the buttons, name
        /// key presses, the check box, Shown and FormClosing are attached here, while the selection
        /// handlers wait for SetGlobalSensorObj.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalSensorProperties));
            this.cancelBTN = new System.Windows.Forms.Button();
            this.okBTN = new System.Windows.Forms.Button();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_enable = new System.Windows.Forms.ComboBox();
            this.siteNameComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_ID = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.imageList_others = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.button_delete = new System.Windows.Forms.Button();
            this.defaultNameCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelBTN
            // 
            this.cancelBTN.Location = new System.Drawing.Point(223, 202);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(79, 26);
            this.cancelBTN.TabIndex = 37;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
            // 
            // okBTN
            // 
            this.okBTN.Location = new System.Drawing.Point(309, 202);
            this.okBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okBTN.Name = "okBTN";
            this.okBTN.Size = new System.Drawing.Size(79, 26);
            this.okBTN.TabIndex = 0;
            this.okBTN.Text = "OK";
            this.okBTN.UseVisualStyleBackColor = true;
            this.okBTN.Click += new System.EventHandler(this.okBTN_Click);
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Items.AddRange(new object[] {
            "Small",
            "Large"});
            this.sizeComboBox.Location = new System.Drawing.Point(117, 89);
            this.sizeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(136, 23);
            this.sizeComboBox.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 34;
            this.label1.Text = "Size";
            // 
            // comboBox_enable
            // 
            this.comboBox_enable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_enable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_enable.FormattingEnabled = true;
            this.comboBox_enable.Items.AddRange(new object[] {
            "True",
            "False"});
            this.comboBox_enable.Location = new System.Drawing.Point(117, 125);
            this.comboBox_enable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_enable.Name = "comboBox_enable";
            this.comboBox_enable.Size = new System.Drawing.Size(136, 23);
            this.comboBox_enable.TabIndex = 31;
            // 
            // siteNameComboBox
            // 
            this.siteNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.siteNameComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.siteNameComboBox.FormattingEnabled = true;
            this.siteNameComboBox.Location = new System.Drawing.Point(117, 160);
            this.siteNameComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteNameComboBox.Name = "siteNameComboBox";
            this.siteNameComboBox.Size = new System.Drawing.Size(271, 23);
            this.siteNameComboBox.TabIndex = 32;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 15);
            this.label4.TabIndex = 28;
            this.label4.Text = "Site Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 15);
            this.label3.TabIndex = 27;
            this.label3.Text = "Enable";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 15);
            this.label2.TabIndex = 26;
            this.label2.Text = "Name";
            // 
            // comboBox_ID
            // 
            this.comboBox_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_ID.FormattingEnabled = true;
            this.comboBox_ID.Location = new System.Drawing.Point(115, 20);
            this.comboBox_ID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_ID.Name = "comboBox_ID";
            this.comboBox_ID.Size = new System.Drawing.Size(136, 23);
            this.comboBox_ID.TabIndex = 40;
            this.comboBox_ID.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 15);
            this.label6.TabIndex = 39;
            this.label6.Text = " ID";
            this.label6.Visible = false;
            // 
            // imageList_others
            // 
            this.imageList_others.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_others.ImageStream")));
            this.imageList_others.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_others.Images.SetKeyName(0, "global-green.png");
            this.imageList_others.Images.SetKeyName(1, "global-dim.png");
            this.imageList_others.Images.SetKeyName(2, "link.gif");
            this.imageList_others.Images.SetKeyName(3, "link-L.gif");
            this.imageList_others.Images.SetKeyName(4, "link2.gif");
            this.imageList_others.Images.SetKeyName(5, "link-L2.gif");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.previewPictureBox);
            this.groupBox1.Location = new System.Drawing.Point(276, 36);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(117, 115);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPictureBox.Location = new System.Drawing.Point(3, 18);
            this.previewPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(111, 93);
            this.previewPictureBox.TabIndex = 38;
            this.previewPictureBox.TabStop = false;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(115, 52);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nameTextBox.MaxLength = 10;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(136, 21);
            this.nameTextBox.TabIndex = 39;
            this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nameTextBox_KeyPress);
            // 
            // button_delete
            // 
            this.button_delete.Location = new System.Drawing.Point(136, 202);
            this.button_delete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(79, 26);
            this.button_delete.TabIndex = 42;
            this.button_delete.Text = "Delete";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // defaultNameCheckBox
            // 
            this.defaultNameCheckBox.AutoSize = true;
            this.defaultNameCheckBox.Location = new System.Drawing.Point(21, 22);
            this.defaultNameCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.defaultNameCheckBox.Name = "defaultNameCheckBox";
            this.defaultNameCheckBox.Size = new System.Drawing.Size(195, 19);
            this.defaultNameCheckBox.TabIndex = 43;
            this.defaultNameCheckBox.Text = "Use reference code after name";
            this.defaultNameCheckBox.UseVisualStyleBackColor = true;
            this.defaultNameCheckBox.CheckedChanged += new System.EventHandler(this.defaultNameCheckBox_CheckedChanged);
            // 
            // GlobalSensorProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 248);
            this.Controls.Add(this.defaultNameCheckBox);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBox_ID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.okBTN);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_enable);
            this.Controls.Add(this.siteNameComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalSensorProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Site indicator properties";
            this.Shown += new System.EventHandler(this.GlobalSensorProperties_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Properties_FormClosing);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
