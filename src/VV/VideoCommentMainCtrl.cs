/*
 * A one-row comment bar with a text box, a Save button, a history button and six preset buttons.
 * The owner injects the managers through the setters; the history button and Save use the history
 * manager directly, so it must be set before they are clicked. Save adds the text to the history
 * and raises OnSendCommentEvent with a newline appended. Preset texts live in each button's Tag
 * and are reloaded whenever the control becomes visible. Picking a preset or a history entry only
 * fills the text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VV.VideoComment;
using LangTranslationLib;
using CommonClass;
using LanreTia.Modules.SuperContextMenu;

namespace VV
{
    public class VideoCommentMainCtrl : UserControl
    {
        public const int DEFAULT_HEIGHT = 45;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelComment;
        private System.Windows.Forms.Button btnCommentHistory;
        private LanreTia.GUI.CueTextBox textBoxInputComment;
        private System.Windows.Forms.Button btnSendComment;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPresetComment;
        private System.Windows.Forms.Button btnPresetComment4;
        private System.Windows.Forms.Button btnPresetComment6;
        private System.Windows.Forms.Button btnPresetComment2;
        private System.Windows.Forms.Button btnPresetComment3;
        private System.Windows.Forms.Button btnPresetComment5;
        private System.Windows.Forms.Button btnPresetComment1;
        private System.Windows.Forms.ToolTip toolTipVideoCommentPresetComment;
        private System.Windows.Forms.ToolTip toolTipVideoComment;

        /// <summary>
        /// Index i receives preset i in ReloadPresetVideoCommentGui, so the order here must match
        /// the order of GetPresetComment.
        /// </summary>
        private Button[] m_videoCommentPresetCommentBtnList;
        private ContextMenuVideoCommentHistory m_contextMenuVideoCommentHistory;
        private VideoCommentHistoryManager m_videoCommentHistoryManager;
        private VideoCommentManager m_videoCommentManager;
        private PoperContainer m_poperContainerForVideoCommentHistory;
        private SiteTreeViewManager m_siteTreeViewManager;

        #region Event
        public delegate void SendCommentEvent(object sender, string comment);
        public event SendCommentEvent OnSendCommentEvent;
        #endregion

        public VideoCommentMainCtrl()
        {
            InitializeComponent();

            m_videoCommentPresetCommentBtnList = new Button[] { btnPresetComment1,
                                                        btnPresetComment2,
                                                        btnPresetComment3,
                                                        btnPresetComment4,
                                                        btnPresetComment5,
                                                        btnPresetComment6};

            // Overrides the designer's empty cue text with a translated hint shown while the box
            // is empty.
            textBoxInputComment.CueText = LangTranslator.Translate("Input comment here and click Save button");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoCommentMainCtrl));
            this.tableLayoutPanelComment = new System.Windows.Forms.TableLayoutPanel();
            this.btnCommentHistory = new System.Windows.Forms.Button();
            this.textBoxInputComment = new LanreTia.GUI.CueTextBox();
            this.btnSendComment = new System.Windows.Forms.Button();
            this.tableLayoutPanelPresetComment = new System.Windows.Forms.TableLayoutPanel();
            this.btnPresetComment4 = new System.Windows.Forms.Button();
            this.btnPresetComment6 = new System.Windows.Forms.Button();
            this.btnPresetComment2 = new System.Windows.Forms.Button();
            this.btnPresetComment3 = new System.Windows.Forms.Button();
            this.btnPresetComment5 = new System.Windows.Forms.Button();
            this.btnPresetComment1 = new System.Windows.Forms.Button();
            this.toolTipVideoCommentPresetComment = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipVideoComment = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelComment.SuspendLayout();
            this.tableLayoutPanelPresetComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelComment
            // 
            this.tableLayoutPanelComment.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelComment.ColumnCount = 4;
            this.tableLayoutPanelComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanelComment.Controls.Add(this.btnCommentHistory, 2, 0);
            this.tableLayoutPanelComment.Controls.Add(this.textBoxInputComment, 1, 0);
            this.tableLayoutPanelComment.Controls.Add(this.btnSendComment, 3, 0);
            this.tableLayoutPanelComment.Controls.Add(this.tableLayoutPanelPresetComment, 0, 0);
            this.tableLayoutPanelComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelComment.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelComment.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelComment.Name = "tableLayoutPanelComment";
            this.tableLayoutPanelComment.RowCount = 1;
            this.tableLayoutPanelComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelComment.Size = new System.Drawing.Size(467, 47);
            this.tableLayoutPanelComment.TabIndex = 7;
            // 
            // btnCommentHistory
            // 
            this.btnCommentHistory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCommentHistory.BackgroundImage")));
            this.btnCommentHistory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCommentHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCommentHistory.Location = new System.Drawing.Point(392, 1);
            this.btnCommentHistory.Margin = new System.Windows.Forms.Padding(0);
            this.btnCommentHistory.Name = "btnCommentHistory";
            this.btnCommentHistory.Size = new System.Drawing.Size(20, 45);
            this.btnCommentHistory.TabIndex = 2;
            this.btnCommentHistory.UseVisualStyleBackColor = true;
            this.btnCommentHistory.Click += new System.EventHandler(this.btnCommentHistory_Click);
            // 
            // textBoxInputComment
            // 
            this.textBoxInputComment.CueText = "";
            this.textBoxInputComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInputComment.Location = new System.Drawing.Point(77, 1);
            this.textBoxInputComment.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxInputComment.MaxLength = 100;
            this.textBoxInputComment.Multiline = true;
            this.textBoxInputComment.Name = "textBoxInputComment";
            this.textBoxInputComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInputComment.Size = new System.Drawing.Size(314, 45);
            this.textBoxInputComment.TabIndex = 0;
            this.textBoxInputComment.TextChanged += new System.EventHandler(this.textBoxInputComment_TextChanged);
            // 
            // btnSendComment
            // 
            this.btnSendComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendComment.Location = new System.Drawing.Point(413, 1);
            this.btnSendComment.Margin = new System.Windows.Forms.Padding(0);
            this.btnSendComment.Name = "btnSendComment";
            this.btnSendComment.Size = new System.Drawing.Size(53, 45);
            this.btnSendComment.TabIndex = 1;
            this.btnSendComment.Text = "Save";
            this.btnSendComment.UseVisualStyleBackColor = true;
            this.btnSendComment.Click += new System.EventHandler(this.btnSendComment_Click);
            // 
            // tableLayoutPanelPresetComment
            // 
            this.tableLayoutPanelPresetComment.ColumnCount = 3;
            this.tableLayoutPanelPresetComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelPresetComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelPresetComment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanelPresetComment.Controls.Add(this.btnPresetComment4, 0, 1);
            this.tableLayoutPanelPresetComment.Controls.Add(this.btnPresetComment6, 0, 1);
            this.tableLayoutPanelPresetComment.Controls.Add(this.btnPresetComment2, 1, 0);
            this.tableLayoutPanelPresetComment.Controls.Add(this.btnPresetComment3, 2, 0);
            this.tableLayoutPanelPresetComment.Controls.Add(this.btnPresetComment5, 0, 1);
            this.tableLayoutPanelPresetComment.Controls.Add(this.btnPresetComment1, 0, 0);
            this.tableLayoutPanelPresetComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPresetComment.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanelPresetComment.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelPresetComment.Name = "tableLayoutPanelPresetComment";
            this.tableLayoutPanelPresetComment.RowCount = 2;
            this.tableLayoutPanelPresetComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPresetComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPresetComment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelPresetComment.Size = new System.Drawing.Size(75, 45);
            this.tableLayoutPanelPresetComment.TabIndex = 3;
            // 
            // btnPresetComment4
            // 
            this.btnPresetComment4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPresetComment4.Enabled = false;
            this.btnPresetComment4.Location = new System.Drawing.Point(0, 22);
            this.btnPresetComment4.Margin = new System.Windows.Forms.Padding(0);
            this.btnPresetComment4.Name = "btnPresetComment4";
            this.btnPresetComment4.Size = new System.Drawing.Size(24, 23);
            this.btnPresetComment4.TabIndex = 7;
            this.btnPresetComment4.Text = "4";
            this.btnPresetComment4.UseVisualStyleBackColor = true;
            this.btnPresetComment4.Click += new System.EventHandler(this.btnPresetComment1_Click);
            // 
            // btnPresetComment6
            // 
            this.btnPresetComment6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPresetComment6.Enabled = false;
            this.btnPresetComment6.Location = new System.Drawing.Point(48, 22);
            this.btnPresetComment6.Margin = new System.Windows.Forms.Padding(0);
            this.btnPresetComment6.Name = "btnPresetComment6";
            this.btnPresetComment6.Size = new System.Drawing.Size(27, 23);
            this.btnPresetComment6.TabIndex = 6;
            this.btnPresetComment6.Text = "6";
            this.btnPresetComment6.UseVisualStyleBackColor = true;
            this.btnPresetComment6.Click += new System.EventHandler(this.btnPresetComment1_Click);
            // 
            // btnPresetComment2
            // 
            this.btnPresetComment2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPresetComment2.Enabled = false;
            this.btnPresetComment2.Location = new System.Drawing.Point(24, 0);
            this.btnPresetComment2.Margin = new System.Windows.Forms.Padding(0);
            this.btnPresetComment2.Name = "btnPresetComment2";
            this.btnPresetComment2.Size = new System.Drawing.Size(24, 22);
            this.btnPresetComment2.TabIndex = 5;
            this.btnPresetComment2.Text = "2";
            this.btnPresetComment2.UseVisualStyleBackColor = true;
            this.btnPresetComment2.Click += new System.EventHandler(this.btnPresetComment1_Click);
            // 
            // btnPresetComment3
            // 
            this.btnPresetComment3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPresetComment3.Enabled = false;
            this.btnPresetComment3.Location = new System.Drawing.Point(48, 0);
            this.btnPresetComment3.Margin = new System.Windows.Forms.Padding(0);
            this.btnPresetComment3.Name = "btnPresetComment3";
            this.btnPresetComment3.Size = new System.Drawing.Size(27, 22);
            this.btnPresetComment3.TabIndex = 4;
            this.btnPresetComment3.Text = "3";
            this.btnPresetComment3.UseVisualStyleBackColor = true;
            this.btnPresetComment3.Click += new System.EventHandler(this.btnPresetComment1_Click);
            // 
            // btnPresetComment5
            // 
            this.btnPresetComment5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPresetComment5.Enabled = false;
            this.btnPresetComment5.Location = new System.Drawing.Point(24, 22);
            this.btnPresetComment5.Margin = new System.Windows.Forms.Padding(0);
            this.btnPresetComment5.Name = "btnPresetComment5";
            this.btnPresetComment5.Size = new System.Drawing.Size(24, 23);
            this.btnPresetComment5.TabIndex = 3;
            this.btnPresetComment5.Text = "5";
            this.btnPresetComment5.UseVisualStyleBackColor = true;
            this.btnPresetComment5.Click += new System.EventHandler(this.btnPresetComment1_Click);
            // 
            // btnPresetComment1
            // 
            this.btnPresetComment1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPresetComment1.Enabled = false;
            this.btnPresetComment1.Location = new System.Drawing.Point(0, 0);
            this.btnPresetComment1.Margin = new System.Windows.Forms.Padding(0);
            this.btnPresetComment1.Name = "btnPresetComment1";
            this.btnPresetComment1.Size = new System.Drawing.Size(24, 22);
            this.btnPresetComment1.TabIndex = 2;
            this.btnPresetComment1.Text = "1";
            this.btnPresetComment1.UseVisualStyleBackColor = true;
            this.btnPresetComment1.Click += new System.EventHandler(this.btnPresetComment1_Click);
            // 
            // VideoCommentMainCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelComment);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VideoCommentMainCtrl";
            this.Size = new System.Drawing.Size(467, 47);
            this.VisibleChanged += new System.EventHandler(this.VideoCommentMainCtrl_VisibleChanged);
            this.tableLayoutPanelComment.ResumeLayout(false);
            this.tableLayoutPanelComment.PerformLayout();
            this.tableLayoutPanelPresetComment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region VideoCommentMainCtrl Public Methods
        /// <summary>
        /// While this is null, VideoCommentMainCtrl_VisibleChanged skips the preset reload.
        /// </summary>
        public void SetVideoCommentHistoryManager(VideoCommentHistoryManager videoCommentHistoryManager)
        {
            m_videoCommentHistoryManager = videoCommentHistoryManager;
        }

        public void SetVideoCommentManager(VideoCommentManager videoCommentManager)
        {
            m_videoCommentManager = videoCommentManager;
        }

        public void SetSiteTreeViewManager(SiteTreeViewManager siteTreeViewManager)
        {
            m_siteTreeViewManager = siteTreeViewManager;
        }
        #endregion

        #region VideoCommentMainCtrl Private Methods
        /// <summary>
        /// The menu and its popup are created once and reused; the history is re-read on every
        /// click so newly saved comments appear.
        /// </summary>
        private void btnCommentHistory_Click(object sender, EventArgs e)
        {
            if (m_contextMenuVideoCommentHistory == null)
            {
                m_contextMenuVideoCommentHistory = new ContextMenuVideoCommentHistory();
                m_contextMenuVideoCommentHistory.OnSelectedEvent += new ContextMenuVideoCommentHistory.SelectedEvent(m_contextMenuVideoCommentHistory_OnSelectedEvent);
            }

            if (m_poperContainerForVideoCommentHistory == null)
            {
                m_poperContainerForVideoCommentHistory = new PoperContainer(m_contextMenuVideoCommentHistory);
            }

            m_contextMenuVideoCommentHistory.SetHistory(m_videoCommentHistoryManager.GetHistory());
            m_poperContainerForVideoCommentHistory.Show(this.textBoxInputComment);
        }

        /// <summary>
        /// The chosen history entry replaces the current text, not appended to it.
        /// </summary>
        void m_contextMenuVideoCommentHistory_OnSelectedEvent(object sender, string text)
        {
            textBoxInputComment.Text = text;
            m_poperContainerForVideoCommentHistory.Hide();
        }

        /// <summary>
        /// Empty text is ignored; the history stores the comment without the newline, only the
        /// event payload gets one, and the text box is left as is.
        /// </summary>
        private void btnSendComment_Click(object sender, EventArgs e)
        {
            string comment = textBoxInputComment.Text;

            if (comment != "")
            {
                m_videoCommentHistoryManager.AddHistory(comment);

                if (OnSendCommentEvent != null)
                {
                    OnSendCommentEvent(this, comment + System.Environment.NewLine);
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared handler for all six preset buttons; Convert.ToString turns a null Tag into an
        /// empty string.
        /// </summary>
        private void btnPresetComment1_Click(object sender, EventArgs e)
        {
            textBoxInputComment.Text = System.Convert.ToString(((Button)sender).Tag);
        }

        #region Preset Video Comment
        /// <summary>
        /// A preset whose text is empty disables its button; non-empty ones enable it and show the
        /// full text as a tooltip.
        /// </summary>
        public void ReloadPresetVideoCommentGui()
        {
            string[] presetVideoComment = m_videoCommentHistoryManager.GetPresetComment();
            for (int i = 0; i < presetVideoComment.Length; i++)
            {
                m_videoCommentPresetCommentBtnList[i].Tag = presetVideoComment[i];
                this.toolTipVideoCommentPresetComment.SetToolTip(m_videoCommentPresetCommentBtnList[i], presetVideoComment[i]);
                if (presetVideoComment[i] == "")
                {
                    m_videoCommentPresetCommentBtnList[i].Enabled = false;
                }
                else
                {
                    m_videoCommentPresetCommentBtnList[i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// On becoming visible, existing text is selected so typing replaces it, and presets are
        /// reloaded in case they changed.
        /// </summary>
        private void VideoCommentMainCtrl_VisibleChanged(object sender, EventArgs e)
        {
            if(this.Visible == true)
            {
                if(m_videoCommentHistoryManager != null && this.textBoxInputComment != null)
                {
                    this.textBoxInputComment.Focus();
                    this.textBoxInputComment.SelectAll();

                    this.ReloadPresetVideoCommentGui();
                }
            }
        }
        #endregion

        /// <summary>
        /// Keeps Save disabled while the box is empty.
        /// </summary>
        private void textBoxInputComment_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxInputComment.Text != "")
            {
                this.btnSendComment.Enabled = true;
            }
            else
            {
                this.btnSendComment.Enabled = false;
            }
        }
    }
}
