using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;


namespace VV
{
    public class LangSelectionForm : Form
    {
        private IContainer components;

        private Label label1;
        private ComboBox langSelectionComboBox;
        private Button okBtn;
        private Button cancelBtn;
        private Label label2;
        private ArrayList m_langList;
        private String m_codePageSelected = LangTranslationLib.LangTranslator.DEFAULT_CODEPAGE;

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.langSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(343, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please select the language to be displayed:";

            // 
            // langSelectionComboBox
            // 
            this.langSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.langSelectionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.langSelectionComboBox.FormattingEnabled = true;
            this.langSelectionComboBox.Location = new System.Drawing.Point(15, 60);
            this.langSelectionComboBox.Name = "langSelectionComboBox";
            this.langSelectionComboBox.Size = new System.Drawing.Size(333, 23);
            this.langSelectionComboBox.TabIndex = 1;
            // 
            // okBtn
            // 
            this.okBtn.BackgroundImage = VV.Properties.Resources._1245751205_ok;
            this.okBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.okBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.okBtn.FlatAppearance.BorderSize = 0;
            this.okBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.okBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.okBtn.Location = new System.Drawing.Point(262, 125);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(40, 40);
            this.okBtn.TabIndex = 2;
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackgroundImage = VV.Properties.Resources._1245750749_mail_delete;
            this.cancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cancelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.FlatAppearance.BorderSize = 0;
            this.cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.cancelBtn.Location = new System.Drawing.Point(308, 125);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(40, 40);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(16, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(332, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "*Restart is required to change the language.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LangSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 180);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.langSelectionComboBox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LangSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Language selection";
            this.Shown += new System.EventHandler(this.LangSelectionForm_Shown);
            this.ResumeLayout(false);

        }



        public LangSelectionForm()
        {
            InitializeComponent();
        }

        public void SetLangList(ArrayList langList)
        {
            m_langList = langList;
            langSelectionComboBox.Items.Clear();

            for (int i = 0; i < m_langList.Count; i++)
            {
                LangTranslationLib.LangTranslator.LanguageInformation li = (LangTranslationLib.LangTranslator.LanguageInformation)m_langList[i];
                langSelectionComboBox.Items.Add(li.languageSampleText);
            }
        }

        public void SetCodePageSelected(String codePage)
        {
            Boolean foundLang = false;
            for (int i = 0; i < m_langList.Count; i++)
            {
                if (((LangTranslationLib.LangTranslator.LanguageInformation)m_langList[i]).languageCodePage == codePage)
                {
                    langSelectionComboBox.SelectedIndex = i;
                    foundLang = true;
                    break;
                }
            }

            if (!foundLang)
            {
                langSelectionComboBox.SelectedIndex = 0;
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            if (langSelectionComboBox.SelectedIndex > 0)
            {
                LangTranslationLib.LangTranslator.LanguageInformation li = (LangTranslationLib.LangTranslator.LanguageInformation)m_langList[langSelectionComboBox.SelectedIndex];
                m_codePageSelected = li.languageCodePage;
            }
            else
            {
                for (int i = 0; i < langSelectionComboBox.Items.Count; i++)
                {
                    if (langSelectionComboBox.Items[i].ToString() == langSelectionComboBox.Text)
                    {
                        langSelectionComboBox.SelectedIndex = i;

                        LangTranslationLib.LangTranslator.LanguageInformation li = (LangTranslationLib.LangTranslator.LanguageInformation)m_langList[langSelectionComboBox.SelectedIndex];
                        m_codePageSelected = li.languageCodePage;
                        break;
                    }
                }
            }

            if (langSelectionComboBox.SelectedIndex < 0)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Invalid language selection"),
                                LangTranslationLib.LangTranslator.Translate("Error"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        public String GetSelectedCodePage()
        {
            return m_codePageSelected;
        }

        private void LangSelectionForm_Shown(object sender, EventArgs e)
        {
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);

        }

    }
}
