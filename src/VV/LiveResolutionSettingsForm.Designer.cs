using System.Windows.Forms;

namespace VV
{
    partial class LiveResolutionSettingsForm
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private Label lblInfo;
        private Label label1;
        private Label label2;
        private Panel panel1;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox comboBoxLanSetting;
        private ComboBox comboBoxBoardbandSetting;
        private ComboBox comboBoxNarrowbandSetting;
        private Button btnDefault;
        private Button btnApply;
        private Button btnCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblInfo = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            comboBoxLanSetting = new System.Windows.Forms.ComboBox();
            comboBoxBoardbandSetting = new System.Windows.Forms.ComboBox();
            comboBoxNarrowbandSetting = new System.Windows.Forms.ComboBox();
            btnDefault = new System.Windows.Forms.Button();
            btnApply = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            lblInfo.AutoSize = true;
            lblInfo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblInfo.Location = new System.Drawing.Point(12, 25);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new System.Drawing.Size(646, 16);
            lblInfo.TabIndex = 0;
            lblInfo.Text = "You can change the global live video resolution for the different connection stre" +
                "am below:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(144, 78);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(125, 15);
            label1.TabIndex = 1;
            label1.Text = "Connection streams:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(340, 78);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(57, 15);
            label2.TabIndex = 2;
            label2.Text = "Settings:";
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Blue;
            panel1.Location = new System.Drawing.Point(147, 96);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(340, 1);
            panel1.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(144, 125);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(33, 15);
            label3.TabIndex = 4;
            label3.Text = "LAN:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(144, 164);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(71, 15);
            label4.TabIndex = 5;
            label4.Text = "Broadband:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(144, 208);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(78, 15);
            label5.TabIndex = 6;
            label5.Text = "Narrowband:";
            // 
            // comboBoxLanSetting
            // 
            comboBoxLanSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxLanSetting.FormattingEnabled = true;
            comboBoxLanSetting.Items.AddRange(new object[] {
            LangTranslationLib.LangTranslator.Translate("AUTO"),
            LangTranslationLib.LangTranslator.Translate("MAX:") + " 640 x 480",
            LangTranslationLib.LangTranslator.Translate("MAX:") + " 320 x 240"});
            comboBoxLanSetting.Location = new System.Drawing.Point(343, 122);
            comboBoxLanSetting.Name = "comboBoxLanSetting";
            comboBoxLanSetting.Size = new System.Drawing.Size(146, 23);
            comboBoxLanSetting.TabIndex = 7;
            // 
            // comboBoxBoardbandSetting
            // 
            comboBoxBoardbandSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxBoardbandSetting.FormattingEnabled = true;
            comboBoxBoardbandSetting.Items.AddRange(new object[] {
            LangTranslationLib.LangTranslator.Translate("AUTO"),
            LangTranslationLib.LangTranslator.Translate("MAX:") + " 640 x 480",
            LangTranslationLib.LangTranslator.Translate("MAX:") + " 320 x 240"});
            comboBoxBoardbandSetting.Location = new System.Drawing.Point(343, 161);
            comboBoxBoardbandSetting.Name = "comboBoxBoardbandSetting";
            comboBoxBoardbandSetting.Size = new System.Drawing.Size(146, 23);
            comboBoxBoardbandSetting.TabIndex = 8;
            // 
            // comboBoxNarrowbandSetting
            // 
            comboBoxNarrowbandSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxNarrowbandSetting.FormattingEnabled = true;
            comboBoxNarrowbandSetting.Items.AddRange(new object[] {
            LangTranslationLib.LangTranslator.Translate("AUTO"),
            LangTranslationLib.LangTranslator.Translate("MAX:") + " 640 x 480",
            LangTranslationLib.LangTranslator.Translate("MAX:") + " 320 x 240"});
            comboBoxNarrowbandSetting.Location = new System.Drawing.Point(343, 200);
            comboBoxNarrowbandSetting.Name = "comboBoxNarrowbandSetting";
            comboBoxNarrowbandSetting.Size = new System.Drawing.Size(146, 23);
            comboBoxNarrowbandSetting.TabIndex = 9;
            // 
            // btnDefault
            // 
            btnDefault.Location = new System.Drawing.Point(308, 274);
            btnDefault.Name = "btnDefault";
            btnDefault.Size = new System.Drawing.Size(111, 34);
            btnDefault.TabIndex = 10;
            btnDefault.Text = "&Default";
            btnDefault.UseVisualStyleBackColor = true;
            btnDefault.Click += new System.EventHandler(btnDefault_Click);
            // 
            // btnApply
            // 
            btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnApply.Location = new System.Drawing.Point(425, 274);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(111, 34);
            btnApply.TabIndex = 11;
            btnApply.Text = "&Apply";
            btnApply.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(542, 274);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(111, 34);
            btnCancel.TabIndex = 12;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // LiveResolutionSettingsForm
            // 
            this.AcceptButton = btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(669, 320);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnApply);
            this.Controls.Add(btnDefault);
            this.Controls.Add(comboBoxNarrowbandSetting);
            this.Controls.Add(comboBoxBoardbandSetting);
            this.Controls.Add(comboBoxLanSetting);
            this.Controls.Add(label5);
            this.Controls.Add(label4);
            this.Controls.Add(label3);
            this.Controls.Add(panel1);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(lblInfo);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LiveResolutionSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Live resolution settings";
            this.Shown += new System.EventHandler(this.LiveResolutionSettingsForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
