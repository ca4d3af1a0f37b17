/*
 * A user control with two columns, day in column 0 and night in column 1. Each column has a title,
 * a zoomed picture box, an information label and a button row that is visible only when the view
 * is editable. A caller stores each slot's picture and information with SetInfo, then calls
 * UpdateGUI to display them. The buttons change nothing themselves: they raise
 * OnReferenceImageCtrlReceiveEvent with the slot, the action, and whatever SetInfo last stored for
 * that slot. GetIsControlReady reports whether a caller has run UpdateGUI since the view was
 * built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace WelroNo
{
    /// <summary>
    /// One tab of WelroNo: the day and the night reference picture of the camera or of one preset,
    /// each with when it was taken and its remark. An editable view offers Add for an empty slot
    /// and Update and Delete for a filled one, and hands the choice to WelroNo.
    /// </summary>
    public class CameraImageView : UserControl
    {
        /// <summary>
        /// Day = 0 and Night = 1 double as the index into every per-slot array below and as the
        /// table column. The arrays have a fixed length of 2, so they assume exactly these two
        /// values.
        /// </summary>
        public enum ImageTypes
        {
            Day,
            Night
        }

        public enum ImageCtrl
        {
            Add,
            Delete,
            Update
        }

        /// <summary>
        /// For Add, the information and picture passed are whatever the slot holds, which is
        /// normally null because Add is shown only for an empty slot.
        /// </summary>
        public delegate void ReferenceImageCtrlReceiveEvent(object sender, ImageTypes imageTypes, ImageCtrl imageCtrl, SiteCameraImageInfo siteCameraImageInfo, Image image);
        public event ReferenceImageCtrlReceiveEvent OnReferenceImageCtrlReceiveEvent;

        /// <summary>
        /// In a custom format string, "/" and ":" are replaced by the current culture's date and
        /// time separators, so the displayed separators can differ from the ones written here.
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// Set by UpdateGUI. The constructor clears it again after its own UpdateGUI call, so only
        /// a caller's UpdateGUI marks the view as loaded.
        /// </summary>
        private bool m_isControlReady;
        // Indexed by (int)ImageTypes.
        private readonly SiteCameraImageInfo[] m_siteCameraImageInfo = new SiteCameraImageInfo[2];
        private readonly Image[] m_image = new Image[2];
        private readonly PictureBox[] m_pictureBox = new PictureBox[2];
        private readonly Label[] m_infoLabel = new Label[2];
        private readonly Button[] m_addButton = new Button[2];
        private readonly Button[] m_updateButton = new Button[2];
        private readonly Button[] m_deleteButton = new Button[2];

        public CameraImageView(bool isEditable)
        {
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.ColumnCount = 2;
            // There are four rows: title, picture, information and buttons. Only the picture row
            // is a percentage row, so it takes all the height left after the auto-sized rows.
            tableLayoutPanel.RowCount = 4;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            foreach (ImageTypes imageType in new ImageTypes[] { ImageTypes.Day, ImageTypes.Night })
            {
                int column = (int)imageType;

                Label titleLabel = new Label();
                titleLabel.Text = LangTranslator.Translate(imageType == ImageTypes.Day ? "Day" : "Night");
                titleLabel.AutoSize = true;
                // The bold font is derived from the control's Font as it is at construction time.
                titleLabel.Font = new Font(this.Font, FontStyle.Bold);
                tableLayoutPanel.Controls.Add(titleLabel, column, 0);

                PictureBox pictureBox = new PictureBox();
                pictureBox.Dock = DockStyle.Fill;
                pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBox.BorderStyle = BorderStyle.FixedSingle;
                m_pictureBox[column] = pictureBox;
                tableLayoutPanel.Controls.Add(pictureBox, column, 1);

                Label infoLabel = new Label();
                infoLabel.AutoSize = true;
                m_infoLabel[column] = infoLabel;
                tableLayoutPanel.Controls.Add(infoLabel, column, 2);

                FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
                buttonPanel.AutoSize = true;
                // Hiding the whole panel overrides the per-button visibility that UpdateGUI sets,
                // so a read-only view never shows Add, Update or Delete.
                buttonPanel.Visible = isEditable;
                m_addButton[column] = CreateButton(buttonPanel, "Add", imageType, ImageCtrl.Add);
                m_updateButton[column] = CreateButton(buttonPanel, "Update", imageType, ImageCtrl.Update);
                m_deleteButton[column] = CreateButton(buttonPanel, "Delete", imageType, ImageCtrl.Delete);
                tableLayoutPanel.Controls.Add(buttonPanel, column, 3);
            }

            this.Controls.Add(tableLayoutPanel);
            this.Size = new Size(623, 317);
            // Running UpdateGUI with empty slots shows "No reference picture" and only the Add
            // button in each column before any data arrives.
            UpdateGUI();
            m_isControlReady = false;
        }

        private Button CreateButton(FlowLayoutPanel buttonPanel, string text, ImageTypes imageType, ImageCtrl imageCtrl)
        {
            Button button = new Button();
            button.Text = LangTranslator.Translate(text);
            button.AutoSize = true;
            // The handler captures the slot and the action, but it reads the arrays when the click
            // happens. It therefore hands over the latest values from SetInfo, even if UpdateGUI
            // has not yet displayed them.
            button.Click += delegate(object sender, EventArgs e)
            {
                // With no subscriber, a click does nothing.
                if (OnReferenceImageCtrlReceiveEvent != null)
                {
                    OnReferenceImageCtrlReceiveEvent(this, imageType, imageCtrl, m_siteCameraImageInfo[(int)imageType], m_image[(int)imageType]);
                }
            };
            buttonPanel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Keeps the picture and its information for the day or night slot; UpdateGUI shows them.
        /// </summary>
        public void SetInfo(ImageTypes imageTypes, Image image, SiteCameraImageInfo siteCameraImageInfo)
        {
            // Nothing is redrawn here. Passing null information marks the slot as empty for
            // UpdateGUI, whatever the picture is.
            m_image[(int)imageTypes] = image;
            m_siteCameraImageInfo[(int)imageTypes] = siteCameraImageInfo;
        }

        /// <summary>
        /// Shows the pictures set; from then on the view counts as loaded.
        /// </summary>
        public void UpdateGUI()
        {
            for (int slot = 0; slot < 2; slot++)
            {
                SiteCameraImageInfo siteCameraImageInfo = m_siteCameraImageInfo[slot];
                // The picture is shown independently of the information, so a slot can show an
                // image while still being treated as empty.
                m_pictureBox[slot].Image = m_image[slot];
                if (siteCameraImageInfo != null)
                {
                    // The label shows the update time on the first line, and the remark on a
                    // second line only when the remark is not empty.
                    m_infoLabel[slot].Text = siteCameraImageInfo.LastUpdatedDateTime.ToString(DATE_TIME_FORMAT)
                        + (string.IsNullOrEmpty(siteCameraImageInfo.Remark) ? string.Empty : Environment.NewLine + siteCameraImageInfo.Remark);
                }
                else
                {
                    m_infoLabel[slot].Text = LangTranslator.Translate("No reference picture");
                }
                // Whether a slot is empty is decided by its information, not its picture. Empty
                // slots offer only Add; filled slots offer Update and Delete.
                m_addButton[slot].Visible = siteCameraImageInfo == null;
                m_updateButton[slot].Visible = siteCameraImageInfo != null;
                m_deleteButton[slot].Visible = siteCameraImageInfo != null;
            }
            m_isControlReady = true;
        }

        public bool GetIsControlReady()
        {
            return m_isControlReady;
        }
    }
}
