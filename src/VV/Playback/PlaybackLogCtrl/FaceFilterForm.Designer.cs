namespace VV.Playback.PlaybackLogCtrl
{
   partial class FaceFilterForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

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

      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.ComboBox comboBoxGlasses;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ComboBox comboBoxTopColor;
      private System.Windows.Forms.ComboBox comboBoxHat;
      private System.Windows.Forms.Label label14;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.ComboBox comboBoxBottomsColor;
      private System.Windows.Forms.ComboBox comboBoxMask;
      private System.Windows.Forms.Label label15;
      private System.Windows.Forms.ComboBox comboBoxBackpack;
      private System.Windows.Forms.ComboBox comboBoxBottoms;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.Label label16;
      private System.Windows.Forms.ComboBox comboBoxBag;
      private System.Windows.Forms.ComboBox comboBoxTop;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.ComboBox comboBoxOrientation;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.ComboBox comboBoxAge;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ComboBox comboBoxGender;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button button1;

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.panel1 = new System.Windows.Forms.Panel();
         this.label10 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.comboBoxGlasses = new System.Windows.Forms.ComboBox();
         this.label13 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.comboBoxTopColor = new System.Windows.Forms.ComboBox();
         this.comboBoxHat = new System.Windows.Forms.ComboBox();
         this.label14 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.comboBoxBottomsColor = new System.Windows.Forms.ComboBox();
         this.comboBoxMask = new System.Windows.Forms.ComboBox();
         this.label15 = new System.Windows.Forms.Label();
         this.comboBoxBackpack = new System.Windows.Forms.ComboBox();
         this.comboBoxBottoms = new System.Windows.Forms.ComboBox();
         this.label12 = new System.Windows.Forms.Label();
         this.label16 = new System.Windows.Forms.Label();
         this.comboBoxBag = new System.Windows.Forms.ComboBox();
         this.comboBoxTop = new System.Windows.Forms.ComboBox();
         this.label11 = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.comboBoxOrientation = new System.Windows.Forms.ComboBox();
         this.label5 = new System.Windows.Forms.Label();
         this.comboBoxAge = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.comboBoxGender = new System.Windows.Forms.ComboBox();
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.button1 = new System.Windows.Forms.Button();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel1
         // 
         this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel1.Controls.Add(this.label10);
         this.panel1.Controls.Add(this.label4);
         this.panel1.Controls.Add(this.comboBoxGlasses);
         this.panel1.Controls.Add(this.label13);
         this.panel1.Controls.Add(this.label2);
         this.panel1.Controls.Add(this.comboBoxTopColor);
         this.panel1.Controls.Add(this.comboBoxHat);
         this.panel1.Controls.Add(this.label14);
         this.panel1.Controls.Add(this.label3);
         this.panel1.Controls.Add(this.comboBoxBottomsColor);
         this.panel1.Controls.Add(this.comboBoxMask);
         this.panel1.Controls.Add(this.label15);
         this.panel1.Controls.Add(this.comboBoxBackpack);
         this.panel1.Controls.Add(this.comboBoxBottoms);
         this.panel1.Controls.Add(this.label12);
         this.panel1.Controls.Add(this.label16);
         this.panel1.Controls.Add(this.comboBoxBag);
         this.panel1.Controls.Add(this.comboBoxTop);
         this.panel1.Controls.Add(this.label11);
         this.panel1.Location = new System.Drawing.Point(11, 52);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(1034, 101);
         this.panel1.TabIndex = 40;
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(388, 35);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(30, 17);
         this.label10.TabIndex = 21;
         this.label10.Text = "Hat";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(15, 35);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(33, 17);
         this.label4.TabIndex = 32;
         this.label4.Text = "Top";
         // 
         // comboBoxGlasses
         // 
         this.comboBoxGlasses.AutoCompleteCustomSource.AddRange(new string[] {
            "-----------------------------",
            "With",
            "Without"});
         this.comboBoxGlasses.FormattingEnabled = true;
         this.comboBoxGlasses.Items.AddRange(new object[] {
            "-----------------------------",
            "With",
            "Without",
            "Unrecognized"});
         this.comboBoxGlasses.Location = new System.Drawing.Point(670, 32);
         this.comboBoxGlasses.Name = "comboBoxGlasses";
         this.comboBoxGlasses.Size = new System.Drawing.Size(121, 24);
         this.comboBoxGlasses.TabIndex = 2;
         this.comboBoxGlasses.Text = "-----------------------------";
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(219, 35);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(0, 17);
         this.label13.TabIndex = 31;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(605, 35);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(59, 17);
         this.label2.TabIndex = 3;
         this.label2.Text = "Glasses";
         // 
         // comboBoxTopColor
         // 
         this.comboBoxTopColor.FormattingEnabled = true;
         this.comboBoxTopColor.Items.AddRange(new object[] {
            "-----------------------------",
            "Red",
            "Orange",
            "Yellow",
            "Green",
            "Blue",
            "Indigo",
            "Violet",
            "Black",
            "White",
            "Brown",
            "Grey",
            "Unrecognized"});
         this.comboBoxTopColor.Location = new System.Drawing.Point(219, 32);
         this.comboBoxTopColor.Name = "comboBoxTopColor";
         this.comboBoxTopColor.Size = new System.Drawing.Size(121, 24);
         this.comboBoxTopColor.TabIndex = 30;
         this.comboBoxTopColor.Text = "-----------------------------";
         // 
         // comboBoxHat
         // 
         this.comboBoxHat.AutoCompleteCustomSource.AddRange(new string[] {
            "-----------------------------",
            "With",
            "Without"});
         this.comboBoxHat.FormattingEnabled = true;
         this.comboBoxHat.Items.AddRange(new object[] {
            "-----------------------------",
            "With",
            "Without",
            "Unrecognized"});
         this.comboBoxHat.Location = new System.Drawing.Point(464, 32);
         this.comboBoxHat.Name = "comboBoxHat";
         this.comboBoxHat.Size = new System.Drawing.Size(121, 24);
         this.comboBoxHat.TabIndex = 4;
         this.comboBoxHat.Text = "-----------------------------";
         // 
         // label14
         // 
         this.label14.AutoSize = true;
         this.label14.Location = new System.Drawing.Point(388, 3);
         this.label14.Name = "label14";
         this.label14.Size = new System.Drawing.Size(84, 17);
         this.label14.TabIndex = 29;
         this.label14.Text = "Accessories";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(804, 35);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(76, 17);
         this.label3.TabIndex = 5;
         this.label3.Text = "Face Mask";
         // 
         // comboBoxBottomsColor
         // 
         this.comboBoxBottomsColor.FormattingEnabled = true;
         this.comboBoxBottomsColor.Items.AddRange(new object[] {
            "-----------------------------",
            "Red",
            "Orange",
            "Yellow",
            "Green",
            "Blue",
            "Indigo",
            "Violet",
            "Black",
            "White",
            "Brown",
            "Grey",
            "Unrecognized"});
         this.comboBoxBottomsColor.Location = new System.Drawing.Point(219, 62);
         this.comboBoxBottomsColor.Name = "comboBoxBottomsColor";
         this.comboBoxBottomsColor.Size = new System.Drawing.Size(121, 24);
         this.comboBoxBottomsColor.TabIndex = 28;
         this.comboBoxBottomsColor.Text = "-----------------------------";
         // 
         // comboBoxMask
         // 
         this.comboBoxMask.AutoCompleteCustomSource.AddRange(new string[] {
            "-----------------------------",
            "With",
            "Without"});
         this.comboBoxMask.FormattingEnabled = true;
         this.comboBoxMask.Items.AddRange(new object[] {
            "-----------------------------",
            "With",
            "Without",
            "Unrecognized"});
         this.comboBoxMask.Location = new System.Drawing.Point(886, 32);
         this.comboBoxMask.Name = "comboBoxMask";
         this.comboBoxMask.Size = new System.Drawing.Size(121, 24);
         this.comboBoxMask.TabIndex = 12;
         this.comboBoxMask.Text = "-----------------------------";
         // 
         // label15
         // 
         this.label15.AutoSize = true;
         this.label15.Location = new System.Drawing.Point(15, 65);
         this.label15.Name = "label15";
         this.label15.Size = new System.Drawing.Size(59, 17);
         this.label15.TabIndex = 27;
         this.label15.Text = "Bottoms";
         // 
         // comboBoxBackpack
         // 
         this.comboBoxBackpack.AutoCompleteCustomSource.AddRange(new string[] {
            "-----------------------------",
            "With",
            "Without"});
         this.comboBoxBackpack.FormattingEnabled = true;
         this.comboBoxBackpack.Items.AddRange(new object[] {
            "-----------------------------",
            "With",
            "Without",
            "Unrecognized"});
         this.comboBoxBackpack.Location = new System.Drawing.Point(464, 65);
         this.comboBoxBackpack.Name = "comboBoxBackpack";
         this.comboBoxBackpack.Size = new System.Drawing.Size(121, 24);
         this.comboBoxBackpack.TabIndex = 16;
         this.comboBoxBackpack.Text = "-----------------------------";
         // 
         // comboBoxBottoms
         // 
         this.comboBoxBottoms.FormattingEnabled = true;
         this.comboBoxBottoms.Items.AddRange(new object[] {
            "-----------------------------",
            "Shorts",
            "Trousers",
            "Skirt",
            "Unrecognized"});
         this.comboBoxBottoms.Location = new System.Drawing.Point(77, 62);
         this.comboBoxBottoms.Name = "comboBoxBottoms";
         this.comboBoxBottoms.Size = new System.Drawing.Size(121, 24);
         this.comboBoxBottoms.TabIndex = 26;
         this.comboBoxBottoms.Text = "-----------------------------";
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Location = new System.Drawing.Point(605, 71);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(33, 17);
         this.label12.TabIndex = 17;
         this.label12.Text = "Bag";
         // 
         // label16
         // 
         this.label16.AutoSize = true;
         this.label16.Location = new System.Drawing.Point(15, 3);
         this.label16.Name = "label16";
         this.label16.Size = new System.Drawing.Size(59, 17);
         this.label16.TabIndex = 25;
         this.label16.Text = "Clothing";
         // 
         // comboBoxBag
         // 
         this.comboBoxBag.AutoCompleteCustomSource.AddRange(new string[] {
            "-----------------------------",
            "With",
            "Without"});
         this.comboBoxBag.FormattingEnabled = true;
         this.comboBoxBag.Items.AddRange(new object[] {
            "-----------------------------",
            "With",
            "Without",
            "Unrecognized"});
         this.comboBoxBag.Location = new System.Drawing.Point(670, 68);
         this.comboBoxBag.Name = "comboBoxBag";
         this.comboBoxBag.Size = new System.Drawing.Size(121, 24);
         this.comboBoxBag.TabIndex = 18;
         this.comboBoxBag.Text = "-----------------------------";
         // 
         // comboBoxTop
         // 
         this.comboBoxTop.AutoCompleteCustomSource.AddRange(new string[] {
            "-----------------------------",
            "Short Sleeves",
            "Long Sleeves"});
         this.comboBoxTop.FormattingEnabled = true;
         this.comboBoxTop.Items.AddRange(new object[] {
            "-----------------------------",
            "Short Sleeves",
            "Long Sleeves",
            "Unrecognized"});
         this.comboBoxTop.Location = new System.Drawing.Point(77, 32);
         this.comboBoxTop.Name = "comboBoxTop";
         this.comboBoxTop.Size = new System.Drawing.Size(121, 24);
         this.comboBoxTop.TabIndex = 24;
         this.comboBoxTop.Text = "-----------------------------";
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Location = new System.Drawing.Point(388, 68);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(69, 17);
         this.label11.TabIndex = 19;
         this.label11.Text = "Backpack";
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(410, 15);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(78, 17);
         this.label6.TabIndex = 39;
         this.label6.Text = "Orientation";
         // 
         // comboBoxOrientation
         // 
         this.comboBoxOrientation.AutoCompleteCustomSource.AddRange(new string[] {
            "-----------------------------",
            "Front-facing",
            "Back-facing",
            "Side-facing"});
         this.comboBoxOrientation.FormattingEnabled = true;
         this.comboBoxOrientation.Items.AddRange(new object[] {
            "-----------------------------",
            "Front-facing",
            "Side-facing",
            "Back-facing",
            "Unrecognized"});
         this.comboBoxOrientation.Location = new System.Drawing.Point(494, 12);
         this.comboBoxOrientation.Name = "comboBoxOrientation";
         this.comboBoxOrientation.Size = new System.Drawing.Size(121, 24);
         this.comboBoxOrientation.TabIndex = 38;
         this.comboBoxOrientation.Text = "-----------------------------";
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(230, 15);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(33, 17);
         this.label5.TabIndex = 37;
         this.label5.Text = "Age";
         // 
         // comboBoxAge
         // 
         this.comboBoxAge.AutoCompleteCustomSource.AddRange(new string[] {
            "-----------------------------",
            "0-7",
            "7-18",
            "18-40",
            "40-60"});
         this.comboBoxAge.FormattingEnabled = true;
         this.comboBoxAge.Items.AddRange(new object[] {
            "-----------------------------",
            "0-7",
            "7-18",
            "18-40",
            "40-60",
            "Unrecognized"});
         this.comboBoxAge.Location = new System.Drawing.Point(273, 12);
         this.comboBoxAge.Name = "comboBoxAge";
         this.comboBoxAge.Size = new System.Drawing.Size(121, 24);
         this.comboBoxAge.TabIndex = 36;
         this.comboBoxAge.Text = "-----------------------------";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(29, 15);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(56, 17);
         this.label1.TabIndex = 35;
         this.label1.Text = "Gender";
         // 
         // comboBoxGender
         // 
         this.comboBoxGender.FormattingEnabled = true;
         this.comboBoxGender.Items.AddRange(new object[] {
            "-----------------------------",
            "Male",
            "Female",
            "Unrecognized"});
         this.comboBoxGender.Location = new System.Drawing.Point(91, 12);
         this.comboBoxGender.Name = "comboBoxGender";
         this.comboBoxGender.Size = new System.Drawing.Size(121, 24);
         this.comboBoxGender.TabIndex = 34;
         this.comboBoxGender.Text = "-----------------------------";
         // 
         // buttonOK
         // 
         this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.buttonOK.Location = new System.Drawing.Point(832, 160);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(95, 34);
         this.buttonOK.TabIndex = 41;
         this.buttonOK.Text = "Apply";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(950, 160);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(95, 34);
         this.buttonCancel.TabIndex = 42;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.UseVisualStyleBackColor = true;
         // 
         // button1
         // 
         this.button1.Location = new System.Drawing.Point(12, 160);
         this.button1.Name = "button1";
         this.button1.Size = new System.Drawing.Size(95, 34);
         this.button1.TabIndex = 43;
         this.button1.Text = "Clear Filter";
         this.button1.UseVisualStyleBackColor = true;
         this.button1.Click += new System.EventHandler(this.button1_Click);
         // 
         // FaceFilterForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(1060, 206);
         this.Controls.Add(this.button1);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.label6);
         this.Controls.Add(this.comboBoxOrientation);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.comboBoxAge);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.comboBoxGender);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Name = "FaceFilterForm";
         this.Text = "Filter Selection";
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
   }
}
