using System.Windows.Forms;
using LangTranslationLib;

namespace SiteManagementCtrl
{
    /// <summary>
    /// Lays out the plain site, group and view dialogs of VV: a column of labelled fields above an
    /// OK and a Cancel button.
    /// </summary>
    internal static class FormRows
    {
        /// <summary>Starts the dialog: a fixed border, centred on its owner, with the field table filling it.</summary>
        public static TableLayoutPanel Begin(Form form, string title, int width, int height)
        {
            form.Text = LangTranslator.Translate(title);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.ClientSize = new System.Drawing.Size(width, height);
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.Padding = new Padding(8);
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            form.Controls.Add(table);
            return table;
        }

        /// <summary>Adds a labelled field on its own row.</summary>
        public static T Row<T>(TableLayoutPanel table, string label, T control) where T : Control
        {
            Label text = new Label();
            text.Text = LangTranslator.Translate(label);
            text.AutoSize = true;
            text.Anchor = AnchorStyles.Left;
            control.Dock = DockStyle.Fill;
            table.Controls.Add(text, 0, table.RowCount);
            table.Controls.Add(control, 1, table.RowCount);
            table.RowCount++;
            return control;
        }

        /// <summary>
        /// Adds a control spanning both columns, sized to the percentage of the height left, or to
        /// its own height for 0.
        /// </summary>
        public static T Wide<T>(TableLayoutPanel table, T control, float percent) where T : Control
        {
            control.Dock = DockStyle.Fill;
            while (table.RowStyles.Count < table.RowCount)
            {
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            table.RowStyles.Add(percent > 0 ? new RowStyle(SizeType.Percent, percent) : new RowStyle(SizeType.AutoSize));
            table.Controls.Add(control, 0, table.RowCount);
            table.SetColumnSpan(control, 2);
            table.RowCount++;
            return control;
        }

        /// <summary>
        /// Adds the OK and Cancel buttons at the bottom; Cancel closes the dialog, OK is left to
        /// the dialog's own handler.
        /// </summary>
        public static Button Buttons(Form form, TableLayoutPanel table, string okText)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.FlowDirection = FlowDirection.RightToLeft;
            panel.AutoSize = true;
            Button cancel = new Button();
            cancel.Text = LangTranslator.Translate("Cancel");
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = LangTranslator.Translate(okText);
            panel.Controls.Add(cancel);
            panel.Controls.Add(ok);
            Wide(table, panel, 0F);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return ok;
        }
    }
}
