using GarraRex.Objects;

namespace VV
{
    /// <summary>
    /// Changes a stored site group's name and maximum throughput. The default group (ID "1"),
    /// which every site falls back to, keeps its name.
    /// </summary>
    public class Edit_customer_Form : New_customer_Form
    {
        private readonly string m_customerID;

        public Edit_customer_Form(IC.VVInfoClient ic, string customerID, string companyName, int maxThroughPut, bool isDefaultGroup)
            : base(ic, "Edit Group", "Update")
        {
            m_customerID = customerID;
            m_nameTextBox.Text = companyName;
            m_nameTextBox.ReadOnly = isDefaultGroup;
            m_maxThroughPutNumericUpDown.Value = System.Math.Max(0, maxThroughPut);
        }

        protected override CustomerObj GetCustomerObj()
        {
            CustomerObj customerObj = base.GetCustomerObj();
            customerObj.ID = m_customerID;
            return customerObj;
        }

        protected override int Save(CustomerObj customerObj)
        {
            int result = m_ic.UpdateCustomer(customerObj);
            if (result >= 0)
            {
                m_ic.LogUserOperation(UserOperation.UpdateCutsomer, customerObj.CompanyName);
            }
            return result;
        }
    }
}
