using System;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Adds a site group (a customer in IC): its name and the maximum throughput its sites may
    /// use together. Edit_customer_Form derives from it to change a stored group.
    /// </summary>
    public class New_customer_Form : Form
    {
        protected readonly IC.VVInfoClient m_ic;
        protected readonly TextBox m_nameTextBox = new TextBox();
        protected readonly NumericUpDown m_maxThroughPutNumericUpDown = new NumericUpDown();
        private readonly ErrorProvider m_errorProvider = new ErrorProvider();

        public New_customer_Form(IC.VVInfoClient ic) : this(ic, "Add Group", "Add")
        {
        }

        protected New_customer_Form(IC.VVInfoClient ic, string title, string okText)
        {
            m_ic = ic;
            TableLayoutPanel table = SiteManagementCtrl.FormRows.Begin(this, title, 360, 110);
            SiteManagementCtrl.FormRows.Row(table, "Group name", m_nameTextBox);
            m_maxThroughPutNumericUpDown.Maximum = int.MaxValue;
            SiteManagementCtrl.FormRows.Row(table, "Max throughput", m_maxThroughPutNumericUpDown);
            SiteManagementCtrl.FormRows.Buttons(this, table, okText).Click += new EventHandler(okButton_Click);
        }

        /// <summary>The group as it stands in the fields; the ID is empty for a new group.</summary>
        protected virtual CustomerObj GetCustomerObj()
        {
            CustomerObj customerObj = new CustomerObj();
            customerObj.CompanyName = m_nameTextBox.Text.Trim();
            customerObj.MaxThroughPut = (int)m_maxThroughPutNumericUpDown.Value;
            return customerObj;
        }

        /// <summary>Stores the group through IC; a negative result is IC's error code.</summary>
        protected virtual int Save(CustomerObj customerObj)
        {
            int result = m_ic.AddCustomer(customerObj);
            if (result >= 0)
            {
                m_ic.LogUserOperation(UserOperation.AddCustomer, customerObj.CompanyName);
            }
            return result;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            m_errorProvider.Clear();
            CustomerObj customerObj = GetCustomerObj();
            if (customerObj.CompanyName == string.Empty)
            {
                m_errorProvider.SetError(m_nameTextBox, LangTranslator.Translate("Group name cannot be empty!"));
                MessageBox.Show(this, LangTranslator.Translate("Group name cannot be empty!"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_nameTextBox.Focus();
                return;
            }
            int result = Save(customerObj);
            if (result < 0)
            {
                MessageBox.Show(this, GarraRex.ErrorCode.ParseErrorCodeToErrorMsg(result), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
