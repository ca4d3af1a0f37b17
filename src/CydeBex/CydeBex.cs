/*
 * Lets a user export, preview or print the contents of a ListView through three buttons. The
 * caller hands over the list and a title with SetControlObject, and may fix tab-stop widths with
 * SetTabSpace, before any button is clicked. Each button handler calls ReadDocument to turn the
 * header and rows into one tab-separated string. Printing and preview copy that string into
 * stringToPrint, which the PrintPage handler uses up one page at a time. The visibility setters
 * call SetButtonSize, which moves a hidden button's column share into the spare fourth column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace CydeBex
{
    public partial class CydeBex : UserControl, IDisposable
    {
        /// <summary>
        /// Percentage shares of the layout row that SetButtonSize gives each visible button.
        /// </summary>
        private const int PRINT_SIZE = 35;
        private const int PRINT_PRE_SIZE = 35;
        private const int SAVE_FILE_SIZE = 30;

        private int m_currentPage = 1;
        /// <summary>
        /// Last text built by ReadDocument; PrintPage goes back to it once a print run ends.
        /// </summary>
        private string m_documentContents = string.Empty;
        private string m_title = string.Empty;
        /// <summary>
        /// Text not yet drawn in the current print run; PrintPage cuts it down page by page.
        /// </summary>
        private string stringToPrint = string.Empty;
        /// <summary>
        /// Tab-stop widths for printing; ReadDocument fills them from the column widths unless
        /// SetTabSpace has set them.
        /// </summary>
        private float[] m_tabSpace;
        PrintDialog m_printDialog;
        PrintDocument m_printDocument;
        PrintPreviewDialog m_printPreviewDialog;
        ToolStripButton m_toolStripButton;
        ListView m_listView;

        /// <summary>
        /// Once true, ReadDocument stops replacing m_tabSpace with column widths.
        /// </summary>
        bool m_isTabSet = false;

        public CydeBex()
        {
            InitializeComponent();

            m_printDialog = new PrintDialog();
            m_printDocument = new PrintDocument();
            m_printPreviewDialog = new PrintPreviewDialog();
            m_toolStripButton = new ToolStripButton();
            m_toolStripButton.Name = "printToolStrip";

            m_printDocument.PrintPage += new PrintPageEventHandler(m_printDocument_PrintPage);
            m_toolStripButton.MouseDown += new MouseEventHandler(m_toolStripButton_MouseDown);

            // An empty list is the default, so without SetControlObject ReadDocument returns only
            // a line break.
            m_listView = new ListView();
            m_tabSpace = new float[3] { 100, 100, 100 };
        }

        /// <summary>
        /// 获取print preview的Control
        /// </summary>
        private void GetPrintPreviewControl()
        {
            // Looks through the preview dialog's controls for a ToolStrip named toolStrip1 and
            // takes its printToolStripButton item, replacing the button made in the constructor.
            foreach (Control control in m_printPreviewDialog.Controls)
            {
                if ((control.Name == "toolStrip1") && (control.GetType() == typeof(ToolStrip)))
                {
                    ToolStrip previewToolStrip = (ToolStrip)control;
                    foreach (ToolStripItem tsbtn in previewToolStrip.Items)
                    {
                        if (tsbtn.Name == "printToolStripButton")
                        {
                            m_toolStripButton = (ToolStripButton)tsbtn;
                            break;
                        }
                    }
                }
            }
        }

        private void m_toolStripButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Raises a click on the stored button when the mouse is pressed on it.
            m_toolStripButton.PerformClick();
        }

        private void m_printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            int charactersOnPage = 0;
            int linesPerPage = 0;
            StringFormat StrFMT = new StringFormat();

            Graphics g = e.Graphics;

            StrFMT.SetTabStops(0, m_tabSpace);
            // charactersOnPage is how many characters fit in the margin bounds. For example, with
            // 5000 characters left and 1800 fitting, the next page starts at character 1800 with
            // 3200 left.
            e.Graphics.MeasureString(stringToPrint, this.Font, e.MarginBounds.Size, StrFMT, out charactersOnPage, out linesPerPage);
            e.Graphics.DrawString(stringToPrint, this.Font, Brushes.Black, e.MarginBounds, StrFMT);
            // Draws the title from SetControlObject at 50 units in from the top-left page corner,
            // in 12-point bold red.
            e.Graphics.DrawString(m_printDocument.DocumentName, new Font(this.Font.FontFamily, 12, FontStyle.Bold), Brushes.Red, e.PageBounds.Left + 50, e.PageBounds.Top + 50, StrFMT);
            e.Graphics.DrawString("Page : " + (m_currentPage), this.Font, Brushes.Black, e.PageBounds.Right - 150, e.PageBounds.Bottom - 50, StrFMT);
            m_currentPage++;
            stringToPrint = stringToPrint.Substring(charactersOnPage);
            e.HasMorePages = (stringToPrint.Length > 0);
            // When the text runs out, stringToPrint is set back to the full document so a later
            // run can draw it again from the start.
            if (!e.HasMorePages)
            {
                stringToPrint = m_documentContents;
            }
        }

        public void SetControlEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }

        public void SetPrintVisible(bool visible)
        {
            btnPrint.Visible = visible;
            SetButtonSize();
        }

        public void SetPrintPreviewVisible(bool visible)
        {
            btnPrintPreview.Visible =visible;
            SetButtonSize();
        }

        /// <summary>
        /// 设置按钮宽度
        /// </summary>
        private void SetButtonSize()
        {
            // Column 3 starts at zero and takes the share of each hidden button, so the four
            // shares still add up to 100. For example, hiding only the export button gives 0, 35,
            // 35 and 30.
            tableLayoutPanelPrintControl.ColumnStyles[3].Width = 0;
            if (btnExportToFile.Visible)
            {
                tableLayoutPanelPrintControl.ColumnStyles[0].Width = SAVE_FILE_SIZE;
            }
            else
            {
                tableLayoutPanelPrintControl.ColumnStyles[3].Width += SAVE_FILE_SIZE;
                tableLayoutPanelPrintControl.ColumnStyles[0].Width = 0;
            }
            if (btnPrintPreview.Visible)
            {
                tableLayoutPanelPrintControl.ColumnStyles[1].Width = PRINT_PRE_SIZE;
            }
            else
            {
                tableLayoutPanelPrintControl.ColumnStyles[3].Width += PRINT_PRE_SIZE;
                tableLayoutPanelPrintControl.ColumnStyles[1].Width = 0;
            }
            if (btnPrint.Visible)
            {
                tableLayoutPanelPrintControl.ColumnStyles[2].Width = PRINT_SIZE;
            }
            else
            {
                tableLayoutPanelPrintControl.ColumnStyles[3].Width += PRINT_SIZE;
                tableLayoutPanelPrintControl.ColumnStyles[2].Width = 0;
            }
        }

        public void SetSaveToExcelFormatVisible(bool visible)
        {
            btnExportToFile.Visible = visible;
            SetButtonSize();
        }

        public void SetTabSpace(float[] spaces)
        {
            // From now on the caller's array is used as given, even if it is shorter or longer
            // than the column count.
            m_isTabSet = true;
            m_tabSpace = spaces;
        }

        public void SetControlObject(string title, object control)
        {
            m_printDocument.DocumentName = title;
            m_title = title;

            // Any other kind of object is ignored and the previous list stays in use. The title is
            // still set as the document name.
            if (control is ListView)
            {
                m_listView = (ListView)control;
            }
        }

        private void btnExportToFile_Click(object sender, EventArgs e)
        {
            m_documentContents = ReadDocument(m_listView);
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "Excel|*.csv";
            file.Title = "Save CSV File";
            // If the user cancels, FileName stays empty and nothing is written.
            file.ShowDialog();
            if (file.FileName != string.Empty)
            {
                // Writes the tab-separated text as UTF-16, replacing any existing file.
                using (System.IO.StreamWriter wr = new System.IO.StreamWriter(file.FileName, false, System.Text.Encoding.Unicode))
                {
                    wr.Write(m_documentContents);
                    wr.Close();
                }
            }
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // The page counter restarts here. PrintPage never resets it, so this click is what
            // makes numbering start at 1.
            m_currentPage = 1;
            m_documentContents = ReadDocument(m_listView);
            stringToPrint = m_documentContents;
            m_printPreviewDialog.Document = m_printDocument;
            // Finds the preview's print button before the dialog is shown.
            GetPrintPreviewControl();
            m_printPreviewDialog.ShowDialog();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            m_currentPage = 1;
            m_printDialog.Document = m_printDocument;
            m_printDialog.AllowSomePages = true;
            if (m_printDialog.ShowDialog() == DialogResult.OK)
            {
                // The list is read only after the user confirms the dialog, so a cancel leaves the
                // stored text as it was.
                m_documentContents = ReadDocument(m_listView);
                stringToPrint = m_documentContents;
                m_printDocument.Print();
            }
        }

        private string ReadDocument(ListView listView)
        {
            string contents = string.Empty;

            // The array grows only when it is too short. With the default three entries and five
            // columns, a new five-entry array is made and filled below.
            if (!m_isTabSet && m_tabSpace.Length < listView.Columns.Count)
            {
                m_tabSpace = new float[listView.Columns.Count];
            }
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                contents += listView.Columns[i].Text + "\t";
                if (!m_isTabSet)
                {
                    m_tabSpace[i] = listView.Columns[i].Width;
                }
            }
            contents += Environment.NewLine;
            // Each row uses its SubItems, and the first SubItem holds the item's own text. A row
            // with fewer SubItems than columns produces a shorter line.
            for (int i = 0; i < listView.Items.Count; i++)
            {
                for (int j = 0; j < listView.Items[i].SubItems.Count; j++)
                {
                    contents += listView.Items[i].SubItems[j].Text + "\t";
                }
                contents += Environment.NewLine;
            }

            return contents;
        }


        private void flowLayoutPanel_Resize(object sender, EventArgs e)
        {
            // Sets each button's height to the control height minus its top and bottom margins.
            btnExportToFile.Height = this.Height - btnExportToFile.Margin.Top - btnExportToFile.Margin.Bottom;
            btnPrintPreview.Height = this.Height - btnPrintPreview.Margin.Top - btnPrintPreview.Margin.Bottom;
            btnPrint.Height = this.Height - btnPrint.Margin.Top - btnPrint.Margin.Bottom;

            btnExportToFile.Height = this.Height - btnExportToFile.Margin.Top - btnExportToFile.Margin.Bottom;
            btnPrintPreview.Height = this.Height - btnPrintPreview.Margin.Top - btnPrintPreview.Margin.Bottom;
            btnPrint.Height = this.Height - btnPrint.Margin.Top - btnPrint.Margin.Bottom;
        }

        /// <summary>
        /// Runs only when the control is disposed through the IDisposable interface. It removes
        /// both event handlers and releases the print dialog, document and preview references.
        /// </summary>
        void IDisposable.Dispose()
        {
            m_printDocument.PrintPage -= new PrintPageEventHandler(m_printDocument_PrintPage);
            m_toolStripButton.MouseDown -= new MouseEventHandler(m_toolStripButton_MouseDown);
            m_printDialog = null;
            m_printDocument = null;
            m_printPreviewDialog = null;
        }
    }
}
