namespace VV
{
    partial class FootageExtractionWithResumeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanelButtom = new System.Windows.Forms.TableLayoutPanel();
            this.footageExtractionCtrl = new FootageExtractionCtrl.FootageExtractionCtrl();
            this.tableLayoutPanelSiteSelection = new System.Windows.Forms.TableLayoutPanel();
            this.panelSiteSelection = new System.Windows.Forms.Panel();
            this.comboBoxPSSelection = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.treeViewSiteSelection = new System.Windows.Forms.TreeView();
            this.tableLayoutPanelButtom.SuspendLayout();
            this.tableLayoutPanelSiteSelection.SuspendLayout();
            this.panelSiteSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelButtom
            // 
            this.tableLayoutPanelButtom.ColumnCount = 2;
            this.tableLayoutPanelButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.Controls.Add(this.footageExtractionCtrl, 1, 0);
            this.tableLayoutPanelButtom.Controls.Add(this.tableLayoutPanelSiteSelection, 0, 0);
            this.tableLayoutPanelButtom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButtom.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelButtom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanelButtom.Name = "tableLayoutPanelButtom";
            this.tableLayoutPanelButtom.RowCount = 1;
            this.tableLayoutPanelButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.Size = new System.Drawing.Size(1001, 602);
            this.tableLayoutPanelButtom.TabIndex = 0;
            // 
            // footageExtractionCtrl
            // 
            this.footageExtractionCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.footageExtractionCtrl.CurrentFootageExtractionFormStatus = FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus.WaitingForExtraction;
            this.footageExtractionCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footageExtractionCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.footageExtractionCtrl.Location = new System.Drawing.Point(183, 4);
            this.footageExtractionCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.footageExtractionCtrl.MinimumSize = new System.Drawing.Size(700, 500);
            this.footageExtractionCtrl.Name = "footageExtractionCtrl";
            this.footageExtractionCtrl.Size = new System.Drawing.Size(815, 594);
            this.footageExtractionCtrl.TabIndex = 0;
            // 
            // tableLayoutPanelSiteSelection
            // 
            this.tableLayoutPanelSiteSelection.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelSiteSelection.ColumnCount = 1;
            this.tableLayoutPanelSiteSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSiteSelection.Controls.Add(this.panelSiteSelection, 0, 0);
            this.tableLayoutPanelSiteSelection.Controls.Add(this.treeViewSiteSelection, 0, 1);
            this.tableLayoutPanelSiteSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSiteSelection.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelSiteSelection.Name = "tableLayoutPanelSiteSelection";
            this.tableLayoutPanelSiteSelection.RowCount = 2;
            this.tableLayoutPanelSiteSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelSiteSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSiteSelection.Size = new System.Drawing.Size(174, 596);
            this.tableLayoutPanelSiteSelection.TabIndex = 1;
            // 
            // panelSiteSelection
            // 
            this.panelSiteSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSiteSelection.Controls.Add(this.comboBoxPSSelection);
            this.panelSiteSelection.Controls.Add(this.label1);
            this.panelSiteSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSiteSelection.Location = new System.Drawing.Point(1, 1);
            this.panelSiteSelection.Margin = new System.Windows.Forms.Padding(0);
            this.panelSiteSelection.Name = "panelSiteSelection";
            this.panelSiteSelection.Size = new System.Drawing.Size(172, 80);
            this.panelSiteSelection.TabIndex = 1;
            // 
            // comboBoxPSSelection
            // 
            this.comboBoxPSSelection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.comboBoxPSSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPSSelection.FormattingEnabled = true;
            this.comboBoxPSSelection.Location = new System.Drawing.Point(0, 55);
            this.comboBoxPSSelection.Name = "comboBoxPSSelection";
            this.comboBoxPSSelection.Size = new System.Drawing.Size(170, 23);
            this.comboBoxPSSelection.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 50);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please select the PS and the site to playback.";
            // 
            // treeViewSiteSelection
            // 
            this.treeViewSiteSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSiteSelection.Location = new System.Drawing.Point(4, 85);
            this.treeViewSiteSelection.Name = "treeViewSiteSelection";
            this.treeViewSiteSelection.Size = new System.Drawing.Size(166, 507);
            this.treeViewSiteSelection.TabIndex = 2;
            this.treeViewSiteSelection.DoubleClick += new System.EventHandler(this.treeViewSiteSelection_DoubleClick);
            // 
            // FootageExtractionWithResumeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 602);
            this.Controls.Add(this.tableLayoutPanelButtom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FootageExtractionWithResumeForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Remote footage extraction";
            this.VisibleChanged += new System.EventHandler(this.FootageExtractionWithResumeForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FootageExtractionWithResumeForm_FormClosing);
            this.tableLayoutPanelButtom.ResumeLayout(false);
            this.tableLayoutPanelSiteSelection.ResumeLayout(false);
            this.panelSiteSelection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtom;
        private FootageExtractionCtrl.FootageExtractionCtrl footageExtractionCtrl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSiteSelection;
        private System.Windows.Forms.Panel panelSiteSelection;
        private System.Windows.Forms.ComboBox comboBoxPSSelection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView treeViewSiteSelection;
    }
}
