/*
 * A modal editor for one switch: the caller fills the site and ID lists, hands over a switch with
 * SetSwitchObj, and receives the outcome through OnPropertyFormCloseEvent. Each control change
 * writes straight into a private working copy and redraws the preview with DrawImage.
 * SaveBeforeClose checks the input and copies the name, enable state and site ID into that copy.
 * OK, Cancel and Delete set the m_isRequest and m_isDelete flags before the form closes.
 * Properties_FormClosing then decides whether the edited copy or the caller's original object is
 * reported, raises the event, and detaches the handlers that SetSwitchObj attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

using System.Collections;


namespace VV
{
	/// <summary>
	/// Dialog that edits a copy of a switch and reports the result through OnPropertyFormCloseEvent
	/// when it closes. SetSwitchObj must be called before showing, because it is what attaches the
	/// change handlers.
	/// </summary>
	public class SwitchProperties : System.Windows.Forms.Form
	{
        /// <summary>
        /// Joins the site short font and the switch ID in the preview caption built by DrawImage.
        /// </summary>
        private string separatorChar = "-";
        /// <summary>
        /// Parallel to m_SiteIDList. Both are indexed together by SetSiteName and GetSitID, so the
        /// two lists must stay the same length.
        /// </summary>
        private ArrayList m_SiteNameList = new ArrayList();
        private ArrayList m_SiteIDList = new ArrayList();
        /// <summary>
        /// The working copy that every handler edits. SetSwitchObj replaces it, so anything written
        /// here before that call is lost.
        /// </summary>
        SwitchObj m_switch = new SwitchObj();

        /// <summary>
        /// The caller's object. CheckEditOrNot compares against it, and it becomes the reported
        /// result on Cancel, Delete, declining to save, or closing without edits.
        /// </summary>
        SwitchObj m_initialSwitchObj = new SwitchObj();
        bool m_isRequest = true;
        /// <summary>
        /// Set only by deleteBTN_Click. It is passed unchanged as the delete argument of
        /// OnPropertyFormCloseEvent.
        /// </summary>
        bool m_isDelete;

        /// <summary>
        /// Properties_FormClosing raises this with a null EventArgs. newSwitch is either the edited
        /// copy or the original object.
        /// </summary>
        public delegate void PropertyFormCloseEvent(object sender, EventArgs e, bool delete, SwitchObj newSwitch);
        public event PropertyFormCloseEvent OnPropertyFormCloseEvent;
        /// <summary>
        /// Carries only the selected site's display text, not its ID.
        /// </summary>
        public delegate void SiteNameChangeEvent(object sender, EventArgs e, string siteName);
        public event SiteNameChangeEvent OnSiteNameChangeEvent;
       
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.ComboBox idComboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.Button okBTN;
        private System.Windows.Forms.ComboBox sizeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox enableComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox siteNameComboBox;
        private System.Windows.Forms.ImageList imageList_Switch;
        private System.Windows.Forms.TextBox nameTextBox;
        private Button deleteBTN;
        private CheckBox defaultNameCheckBox;
        private System.ComponentModel.IContainer components;

        	
		/// <summary>
		/// Enable defaults to the first item, True. The ID box holds 1..16 until SetIDLIst replaces
		/// its items.
		/// </summary>
		public SwitchProperties()
		{
			InitializeComponent();
			enableComboBox.SelectedIndex = 0;
			for(int i = 1; i <= 16; i++)
			{
				idComboBox.Items.Add(i);
			}

            // Translation runs after InitializeComponent, so the designer's English texts exist to
            // be translated.
            this.Text  = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
		}

        /// <summary>
        /// nameList and idList are parallel: the ID at each index belongs to the name at the same
        /// index. Both lists are kept by reference.
        /// </summary>
        public void SetSiteNameList(ArrayList nameList, ArrayList idList)
        {
            m_SiteNameList = nameList;
            m_SiteIDList = idList;
            this.siteNameComboBox.Items.Clear();
            // The foreach casts each entry to string, so a non-string entry throws
            // InvalidCastException.
            foreach (string name in nameList)
            {
                this.siteNameComboBox.Items.Add(name);
            }
        }
        /// <summary>
        /// Scans the whole list without stopping, so if the same ID appears twice, the last
        /// matching name ends up selected.
        /// </summary>
        public void SetSiteName(int id)
        {
            for (int siteListIndex = 0; siteListIndex < m_SiteNameList.Count; siteListIndex++)
            {
                // If no ID matches, the site box keeps its current selection.
                int matchID = (int)m_SiteIDList[siteListIndex];
                if (id == matchID)
                {
                    this.siteNameComboBox.Text = (string)m_SiteNameList[siteListIndex];
                }
            }
        }
        /// <summary>
        /// The given id is merged into the items, but the selection always goes to the first item.
        /// The switch's own ID is shown only when SetSwitchObj later sets the box text.
        /// </summary>
        public void SetIDLIst(ArrayList idList,int id)
        {
            ArrayList myIdList = new ArrayList();
            idComboBox.Items.Clear();
            if (idList != null)
            {

                foreach (int tempId in idList)
                {
                    myIdList.Add(tempId);
                }

                // -1 means there is no current ID to add. Otherwise the switch's own ID is merged
                // back so it stays selectable. For example, {3, 7} with 5 gives 3, 5, 7.
                if (id != -1)
                {
                    myIdList.Add(id);
                    // Duplicates are kept. {3, 5} with id 5 gives the items 3, 5, 5.
                    myIdList.Sort();
                }
            }
            else
            {
                // With no list, this falls back to the same 1..16 range the constructor fills.
                for (int i = 1; i <= 16; i++)
                {
                    myIdList.Add(i);
                }
            }

            foreach (int idd in myIdList)
            {
                idComboBox.Items.Add(idd);
            }
            // If the list was empty and id was -1, there are no items, and setting index 0 throws.
            idComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Only moves the combo selection. m_switch.size changes through
        /// sizeComboBox_SelectedIndexChanged once that handler is attached.
        /// </summary>
        public void SetSize(int size)
        {
           
            // Any size other than 32 is shown as Large, which is saved as 64.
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
        /// Index 0 is "True" and index 1 is "False", matching the designer's item order.
        /// </summary>
        public void SetEnable(bool enable)
        {
            if (enable)
            {
                enableComboBox.SelectedIndex = 0;
            }
            else
            {
                enableComboBox.SelectedIndex = 1;
            }
        }


        /// <summary>
        /// Writes straight into the working copy. CheckEditOrNot does not compare siteShortFont, so
        /// a change made here alone does not trigger the save prompt.
        /// </summary>
        public void SetSiteShortFont(string name)
        {
            m_switch.siteShortFont = name;
            DrawImage();
        }
        	     
        public void SetSwitchObj(SwitchObj s)
        {
            // Keeps the caller's object untouched and edits a field-by-field copy. CheckEditOrNot
            // compares the two, and Cancel or No hands the original back.
            m_initialSwitchObj = s;
            m_switch = new SwitchObj();
            m_switch.siteShortFont = s.siteShortFont;
            m_switch.active = s.active;
            m_switch.siteID = s.siteID;
            m_switch.imageID = s.imageID;          
            m_switch.size = s.size;
            m_switch.switchID = s.switchID;
            

            
            idComboBox.Text = s.switchID.ToString();
            
            nameTextBox.Text = s.switchName;
            m_switch.switchName = s.switchName;

            defaultNameCheckBox.Checked = s.showReference;
            m_switch.showReference = s.showReference;
            // Re-enables the name box on every call, whatever state it was left in.
            nameTextBox.Enabled = true;


            SetEnable(s.active);
            SetSiteName(s.siteID);  
            SetSize(s.size);    
           
            // Handlers are attached only after the controls are filled. That way the initial
            // values neither change m_switch's image ID nor raise OnSiteNameChangeEvent.
            this.idComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_ID_SelectedIndexChanged);
            this.enableComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_enable_SelectedIndexChanged);
            this.siteNameComboBox.SelectedIndexChanged += new System.EventHandler(this.siteNameComboBox_SelectedIndexChanged);
            this.sizeComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeComboBox_SelectedIndexChanged);
            nameTextBox.TextChanged += new System.EventHandler(this.comboBox_Name_MouseLeave);

            DrawImage();
        }

        /// <summary>
        /// Uses the same two-way mapping as SetSize: index 0 is 32 and index 1 is 64. A stored size
        /// such as 48 becomes 64 only once the user changes this box.
        /// </summary>
        private void sizeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (sizeComboBox.SelectedIndex == 0)
            {
                m_switch.size = 32;
            }
            else
            {
                m_switch.size = 64;
            }            
            DrawImage();
        }

        /// <summary>
        /// Leaves m_switch alone. The site ID is resolved from the box text only in
        /// SaveBeforeClose.
        /// </summary>
        private void siteNameComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (OnSiteNameChangeEvent != null)
            {
                OnSiteNameChangeEvent(sender, e, this.siteNameComboBox.Text);
            }
        }       

        /// <summary>
        /// Only the enable box drives imageID. Size and ID changes keep the same image index.
        /// </summary>
        private void comboBox_enable_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The image only steps when the state actually flips, so choosing the same value again
            // does not shift imageID twice.
            if ((enableComboBox.SelectedIndex == 0) && (m_switch.active == false))
            {
                m_switch.active = true;
                // If the list holds only the two images keyed in the designer, Count / 2 is 1 and
                // the steps mirror each other: 1 -> 0 on enable, 0 -> 1 on disable.
                m_switch.imageID = m_switch.imageID - imageList_Switch.Images.Count / 2;
                DrawImage();
            }
            else if ((m_switch.active == true) && (enableComboBox.SelectedIndex == 1))
            {
                m_switch.active = false;
                m_switch.imageID = m_switch.imageID + 1;
                DrawImage();
            }          
            
        }

        private void Properties_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // m_isRequest is false after OK or Cancel, so only other closes prompt. A failed save
            // cancels the close and keeps the dialog open.
            if (m_isRequest && CheckEditOrNot())
            {
                DialogResult dr = MessageBox.Show(LangTranslator.Translate("Would you like to save the changes?"), LangTranslator.Translate("Switch Properties"), MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    if (!SaveBeforeClose())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Declining restores the caller's original object, so the close event reports
                    // no changes.
                    m_switch = m_initialSwitchObj;
                }
            }
            // Covers a title-bar close with no edits. The original object is reported instead of
            // the identical copy.
            if (e.CloseReason == CloseReason.UserClosing && m_isRequest && !CheckEditOrNot())
            {
                m_switch = m_initialSwitchObj;
            }
            // Reached on every close not cancelled by a failed save. Listeners get whichever
            // object m_switch holds at this point.
            if (OnPropertyFormCloseEvent != null)
            {
                OnPropertyFormCloseEvent(this, null, m_isDelete, m_switch);
            }
            
             // Removing the handlers means a later SetSwitchObj on the same form attaches each one
             // only once.
             this.idComboBox.SelectedIndexChanged -= new System.EventHandler(this.comboBox_ID_SelectedIndexChanged);
            this.enableComboBox.SelectedIndexChanged -= new System.EventHandler(this.comboBox_enable_SelectedIndexChanged);
            this.siteNameComboBox.SelectedIndexChanged -= new System.EventHandler(this.siteNameComboBox_SelectedIndexChanged);
            this.sizeComboBox.SelectedIndexChanged -= new System.EventHandler(this.sizeComboBox_SelectedIndexChanged);
            nameTextBox.TextChanged -= new System.EventHandler(this.comboBox_Name_MouseLeave);

        }
        	     
        /// <summary>
        /// If validation fails, nothing is set and the dialog stays open. Setting DialogResult
        /// closes a modal form, which runs Properties_FormClosing.
        /// </summary>
        private void okBTN_Click(object sender, System.EventArgs e)
        {
            if (SaveBeforeClose())
            {
                // Stops FormClosing from asking to save what was just saved.
                this.m_isRequest = false;
                this.DialogResult = DialogResult.OK;
            }           
            
        }

        /// <summary>
        /// Size, ID, imageID and showReference are already kept current by the handlers. This
        /// method fills in active, siteID and switchName, and returns false before touching
        /// m_switch if any check fails.
        /// </summary>
        private bool SaveBeforeClose()
        {
             // An empty name is accepted without asking when the reference code is shown.
             if (nameTextBox.Text == string.Empty && !defaultNameCheckBox.Checked)
            {
                if (MessageBox.Show(LangTranslator.Translate("Component has empty name, do you want to continue?"), LangTranslator.Translate("Properties Form"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return false;
                }
            }
            // A DropDownList site box has index -1 only when nothing has been picked, including
            // when SetSiteName found no matching ID.
            if (siteNameComboBox.SelectedIndex < 0)
            {
                MessageBox.Show(LangTranslator.Translate("Please select a site!"));
                return false;
            }
            // Re-reads the enable box instead of relying on the handler. The result matches the
            // handler's, but imageID is not stepped here.
            if (enableComboBox.SelectedIndex == 0)
            {
                m_switch.active = true;
            }
            else
            {
                m_switch.active = false;
            }              
            // Name matching trims both sides. If nothing matches, the switch keeps its initial
            // site.
            m_switch.siteID = GetSitID(siteNameComboBox.Text);            
            m_switch.switchName = nameTextBox.Text;
            return true;
        }

        /// <summary>
        /// Also sets DialogResult.OK, so a caller can tell Cancel from OK only through the object
        /// passed to OnPropertyFormCloseEvent.
        /// </summary>
        private void cancelBTN_Click(object sender, System.EventArgs e)
        {
            m_switch = m_initialSwitchObj;
            // Skips the save prompt, so Cancel never asks.
            this.m_isRequest = false;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Draws the switch image as an m_switch.size square plus a one-line caption. Any exception
        /// is swallowed, which leaves the cleared box with no preview.
        /// </summary>
        private void DrawImage()
        {
            try
            {
                string tempStr = String.Empty;
                Graphics gc = previewPictureBox.CreateGraphics();
                // CreateGraphics drawing is not kept, so the box is cleared first and any repaint
                // erases the preview. This is why Shown redraws it.
                previewPictureBox.Refresh();
                // The image starts at y 15 so the caption line drawn at the top is not covered.
                Rectangle imageDest = new Rectangle(0, 15, m_switch.size, m_switch.size);

                // imageID is a direct index into imageList_Switch. An index outside the list
                // throws, and the catch skips both the image and the caption.
                gc.DrawImage(imageList_Switch.Images[m_switch.imageID], imageDest);

                // A new font and brush are created on each call.
                Font displayFont = new Font(FontFamily.GenericSerif, 10);
                Brush displayBrush = new SolidBrush(Color.Black);
               
                if (m_switch.showReference)
                {
                    // For example, name "Pump", short font "AB " and ID 3 give "Pump(AB-3)".
                    tempStr = m_switch.switchName + "(" + m_switch.siteShortFont.Trim() + separatorChar + m_switch.switchID.ToString() + ")";
                }
                else
                {
                    // Uses the live box text, which comboBox_Name_MouseLeave also copies into
                    // m_switch.switchName.
                    tempStr = nameTextBox.Text;
                }
                gc.DrawString(tempStr, displayFont, displayBrush, 0, 0);
                gc.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Attached only in SetSwitchObj, so filling the box before then does not change the
        /// working copy.
        /// </summary>
        private void comboBox_ID_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The ID box is a drop-down list of integers, so its text always converts.
            m_switch.switchID = Convert.ToInt32(idComboBox.Text);
            DrawImage();
        }

        /// <summary>
        /// SetSwitchObj attaches this to TextChanged, so it runs on every keystroke and keeps the
        /// working name and preview in step.
        /// </summary>
        private void comboBox_Name_MouseLeave(object sender, System.EventArgs e)
        {                     
            m_switch.switchName = nameTextBox.Text;                  
            DrawImage();
        }

        /// <summary>
        /// The first trimmed, exact-case match wins. For example, " North " finds "North", but
        /// "north" does not.
        /// </summary>
        private int GetSitID(string name)
        {        
            for (int siteListIndex = 0; siteListIndex < m_SiteNameList.Count; siteListIndex++)
            {
                string temp = (string)m_SiteNameList[siteListIndex];
                if (temp.Trim().Equals(name.Trim()))
                {
                    return (int)m_SiteIDList[siteListIndex];
                }
            }
            return m_initialSwitchObj.siteID;
        }

        private void SwitchProperties_Shown(object sender, EventArgs e)
        {
            DrawImage();
        }

        private void deleteBTN_Click(object sender, EventArgs e)
        {
            // Delete goes through the Cancel path, so the close event carries the original object
            // with the delete flag set.
            m_isDelete = true;
            cancelBTN_Click(sender, e);
        }

        private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter in the name box acts as OK.
                okBTN_Click(this, null);
            }
        }

        /// <summary>
        /// Attached in the designer, not in SetSwitchObj, so it also runs when SetSwitchObj sets
        /// Checked. By then m_switch is already the new copy, so the value lands in the right
        /// object.
        /// </summary>
        private void defaultNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_switch.showReference = defaultNameCheckBox.Checked;
            DrawImage();
        }

        /// <summary>
        /// Returns true at the first of seven fields that differ. siteShortFont is not compared.
        /// String fields are compared by value.
        /// </summary>
        private bool CheckEditOrNot()
        {
           
                 if (m_switch.switchName != m_initialSwitchObj.switchName)
                    {
                        return true;
                    }
                    if (m_switch.switchID != m_initialSwitchObj.switchID)
                    {
                        return true;
                    }
                    if (m_switch.active != m_initialSwitchObj.active)
                    {
                        return true;
                    }
                    if (m_switch.imageID != m_initialSwitchObj.imageID)
                    {
                        return true;
                    }
                    if (m_switch.showReference != m_initialSwitchObj.showReference)
                    {
                        return true;
                    }
                    if (m_switch.size != m_initialSwitchObj.size)
                    {
                        return true;
                    }
                    if (m_switch.siteID != m_initialSwitchObj.siteID)
                    {
                        return true;
                    }
                   
            
            return false;   
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// components owns imageList_Switch, because the ImageList was created with it, so
			// disposing it also releases the switch images.
			if( disposing )
			{
                if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwitchProperties));
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.imageList_Switch = new System.Windows.Forms.ImageList(this.components);
            this.idComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.okBTN = new System.Windows.Forms.Button();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.enableComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.siteNameComboBox = new System.Windows.Forms.ComboBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.deleteBTN = new System.Windows.Forms.Button();
            this.defaultNameCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPictureBox.Location = new System.Drawing.Point(3, 18);
            this.previewPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(122, 93);
            this.previewPictureBox.TabIndex = 22;
            this.previewPictureBox.TabStop = false;
            // 
            // imageList_Switch
            // 
            this.imageList_Switch.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Switch.ImageStream")));
            this.imageList_Switch.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Switch.Images.SetKeyName(0, "new_switch_off.PNG");
            this.imageList_Switch.Images.SetKeyName(1, "new_switch_dim.PNG");
            // 
            // idComboBox
            // 
            this.idComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.idComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.idComboBox.FormattingEnabled = true;
            this.idComboBox.Location = new System.Drawing.Point(125, 86);
            this.idComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.idComboBox.Name = "idComboBox";
            this.idComboBox.Size = new System.Drawing.Size(136, 23);
            this.idComboBox.TabIndex = 45;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 15);
            this.label6.TabIndex = 44;
            this.label6.Text = "Switch ID";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.previewPictureBox);
            this.groupBox2.Location = new System.Drawing.Point(282, 69);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(128, 115);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Preview";
            // 
            // cancelBTN
            // 
            this.cancelBTN.Location = new System.Drawing.Point(243, 232);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(79, 26);
            this.cancelBTN.TabIndex = 42;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
            // 
            // okBTN
            // 
            this.okBTN.Location = new System.Drawing.Point(329, 232);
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
            this.sizeComboBox.Location = new System.Drawing.Point(127, 122);
            this.sizeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(136, 23);
            this.sizeComboBox.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 18);
            this.label1.TabIndex = 39;
            this.label1.Text = "Size";
            // 
            // enableComboBox
            // 
            this.enableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.enableComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.enableComboBox.FormattingEnabled = true;
            this.enableComboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.enableComboBox.Location = new System.Drawing.Point(127, 158);
            this.enableComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.enableComboBox.Name = "enableComboBox";
            this.enableComboBox.Size = new System.Drawing.Size(136, 23);
            this.enableComboBox.TabIndex = 33;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(14, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 18);
            this.label7.TabIndex = 37;
            this.label7.Text = "Sub-type";
            this.label7.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(14, 194);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 18);
            this.label4.TabIndex = 30;
            this.label4.Text = "Site Name";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(14, 158);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 18);
            this.label3.TabIndex = 29;
            this.label3.Text = "Enable";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 18);
            this.label2.TabIndex = 28;
            this.label2.Text = "Switch Name";
            // 
            // siteNameComboBox
            // 
            this.siteNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.siteNameComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.siteNameComboBox.FormattingEnabled = true;
            this.siteNameComboBox.Location = new System.Drawing.Point(127, 194);
            this.siteNameComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteNameComboBox.Name = "siteNameComboBox";
            this.siteNameComboBox.Size = new System.Drawing.Size(281, 23);
            this.siteNameComboBox.TabIndex = 34;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(125, 51);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nameTextBox.MaxLength = 10;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(136, 21);
            this.nameTextBox.TabIndex = 46;
            this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nameTextBox_KeyPress);
            // 
            // deleteBTN
            // 
            this.deleteBTN.Location = new System.Drawing.Point(156, 232);
            this.deleteBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deleteBTN.Name = "deleteBTN";
            this.deleteBTN.Size = new System.Drawing.Size(79, 26);
            this.deleteBTN.TabIndex = 47;
            this.deleteBTN.Text = "Delete";
            this.deleteBTN.UseVisualStyleBackColor = true;
            this.deleteBTN.Click += new System.EventHandler(this.deleteBTN_Click);
            // 
            // defaultNameCheckBox
            // 
            this.defaultNameCheckBox.AutoSize = true;
            this.defaultNameCheckBox.Location = new System.Drawing.Point(14, 24);
            this.defaultNameCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.defaultNameCheckBox.Name = "defaultNameCheckBox";
            this.defaultNameCheckBox.Size = new System.Drawing.Size(195, 19);
            this.defaultNameCheckBox.TabIndex = 80;
            this.defaultNameCheckBox.Text = "Use reference code after name";
            this.defaultNameCheckBox.UseVisualStyleBackColor = true;
            this.defaultNameCheckBox.CheckedChanged += new System.EventHandler(this.defaultNameCheckBox_CheckedChanged);
            // 
            // SwitchProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 272);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.enableComboBox);
            this.Controls.Add(this.siteNameComboBox);
            this.Controls.Add(this.idComboBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.deleteBTN);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.okBTN);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.defaultNameCheckBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwitchProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Switch properties";
            this.Shown += new System.EventHandler(this.SwitchProperties_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Properties_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
