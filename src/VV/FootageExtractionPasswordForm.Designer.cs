namespace VV
{
    public partial class FootageExtractionPasswordForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox pwdTextBox;
        private System.Windows.Forms.Label pwdLabel;
        private System.Windows.Forms.Button enter_button;
        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.TextBox pwdTextBox1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pwdTextBox = new System.Windows.Forms.TextBox();
            this.pwdLabel = new System.Windows.Forms.Label();
            this.enter_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.pwdTextBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // pwdTextBox
            // 
            this.pwdTextBox.Location = new System.Drawing.Point(15, 37);
            this.pwdTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pwdTextBox.MaxLength = 6;
            this.pwdTextBox.Name = "pwdTextBox";
            this.pwdTextBox.Size = new System.Drawing.Size(321, 21);
            this.pwdTextBox.TabIndex = 2;
            this.pwdTextBox.Text = "******";
            this.pwdTextBox.UseSystemPasswordChar = true;
            this.pwdTextBox.TextChanged += new System.EventHandler(this.pwdTextBox_TextChanged);
            this.pwdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pwdTextBox_KeyDown);
            // 
            // pwdLabel
            // 
            this.pwdLabel.AutoSize = true;
            this.pwdLabel.Location = new System.Drawing.Point(12, 18);
            this.pwdLabel.Name = "pwdLabel";
            this.pwdLabel.Size = new System.Drawing.Size(67, 15);
            this.pwdLabel.TabIndex = 5;
            this.pwdLabel.Text = "Password :";
            // 
            // enter_button
            // 
            this.enter_button.Location = new System.Drawing.Point(156, 66);
            this.enter_button.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.enter_button.Name = "enter_button";
            this.enter_button.Size = new System.Drawing.Size(87, 29);
            this.enter_button.TabIndex = 3;
            this.enter_button.Text = "Enter";
            this.enter_button.UseVisualStyleBackColor = true;
            this.enter_button.Click += new System.EventHandler(this.enter_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.Location = new System.Drawing.Point(249, 66);
            this.cancel_button.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(87, 29);
            this.cancel_button.TabIndex = 4;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // pwdTextBox1
            // 
            this.pwdTextBox1.Location = new System.Drawing.Point(15, 37);
            this.pwdTextBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pwdTextBox1.MaxLength = 6;
            this.pwdTextBox1.Name = "pwdTextBox1";
            this.pwdTextBox1.Size = new System.Drawing.Size(321, 21);
            this.pwdTextBox1.TabIndex = 1;
            this.pwdTextBox1.Text = "******";
            this.pwdTextBox1.UseSystemPasswordChar = true;
            this.pwdTextBox1.TextChanged += new System.EventHandler(this.pwdTextBox1_TextChanged);
            this.pwdTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pwdTextBox_KeyDown);
            // 
            // FootageExtractionPasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 104);
            this.Controls.Add(this.pwdTextBox1);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.enter_button);
            this.Controls.Add(this.pwdLabel);
            this.Controls.Add(this.pwdTextBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FootageExtractionPasswordForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Footage extraction password protection";
            this.Load += new System.EventHandler(this.FootageExtractionPasswordForm_Load);
            this.Shown += new System.EventHandler(this.FootageExtractionPasswordForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
