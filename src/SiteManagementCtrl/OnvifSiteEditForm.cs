/*
 * A modal dialog that fills five text boxes from a SiteObj. On Update it checks the trimmed name
 * and address and rejects a name already used by another site in the given list. It then writes
 * the fields back into that same SiteObj instance and wraps it in an OnvifSiteItem marked
 * UpdateSite.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;

namespace SiteManagementCtrl
{
    /// <summary>
    /// Edits a stored ONVIF site's name, address, login and remarks. The caller stores the result
    /// (OnvifSiteItem.SiteObj) through IC; the site's other settings are kept as they were.
    /// </summary>
    public class OnvifSiteEditForm : Form
    {
        private readonly SiteObj m_siteObj;
        private readonly List<SiteObj> m_siteObjList;
        private OnvifSiteItem m_onvifSiteItem;

        private readonly TextBox m_nameTextBox = new TextBox();
        private readonly TextBox m_addressTextBox = new TextBox();
        private readonly TextBox m_userNameTextBox = new TextBox();
        private readonly TextBox m_passwordTextBox = new TextBox();
        private readonly TextBox m_remarksTextBox = new TextBox();

        public OnvifSiteEditForm(TalneRo.TalneRo talneRo, SiteObj siteObj, List<SiteObj> siteObjList, string regPath)
        {
            m_siteObj = siteObj;
            // A null list becomes an empty one, so the duplicate-name loop in updateButton_Click
            // finds no clash instead of throwing.
            m_siteObjList = siteObjList ?? new List<SiteObj>();

            TableLayoutPanel table = FormRows.Begin(this, "Edit Site", 400, 220);
            FormRows.Row(table, "Site name", m_nameTextBox).Text = siteObj.Name;
            // The address entry is read from and written back to SiteObj.Phone.
            FormRows.Row(table, "IP/sureLINK/DDNS", m_addressTextBox).Text = siteObj.Phone;
            FormRows.Row(table, "Username", m_userNameTextBox).Text = siteObj.userName;
            m_passwordTextBox.UseSystemPasswordChar = true;
            FormRows.Row(table, "Password", m_passwordTextBox).Text = siteObj.Password;
            FormRows.Row(table, "Remarks", m_remarksTextBox).Text = siteObj.remarks;
            FormRows.Buttons(this, table, "Update").Click += new EventHandler(updateButton_Click);
        }

        /// <summary>Null until Update has saved the edit into the site.</summary>
        public OnvifSiteItem OnvifSiteItem
        {
            get { return m_onvifSiteItem; }
        }

        /// <summary>
        /// Shows the translated message for the error code, then moves focus to the field the user
        /// must correct.
        /// </summary>
        private void ShowError(int errorCode, Control control)
        {
            MessageBox.Show(this, GarraRex.ErrorCode.ParseErrorCodeToErrorMsg(errorCode), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            control.Focus();
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            // Only name and address are trimmed; username, password and remarks are stored exactly
            // as typed.
            string name = m_nameTextBox.Text.Trim();
            string address = m_addressTextBox.Text.Trim();
            if (name == string.Empty)
            {
                ShowError(GarraRex.ErrorCode.ADD_SITE_SITE_NAME_EMPTY, m_nameTextBox);
                return;
            }
            if (address == string.Empty)
            {
                ShowError(GarraRex.ErrorCode.ADD_SITE_IP_EMPTY, m_addressTextBox);
                return;
            }
            foreach (SiteObj other in m_siteObjList)
            {
                // The SiteID test skips the site being edited, so saving it under its current name
                // passes. The name test uses ordinal, case-sensitive equality, so "Gate" does not
                // clash with "gate".
                if (other.SiteID != m_siteObj.SiteID && other.Name == name)
                {
                    ShowError(GarraRex.ErrorCode.ADD_SITE_SITE_NAME_DUPLICATE, m_nameTextBox);
                    return;
                }
            }
            // Fields change only after every check passes, so a rejected edit leaves the SiteObj
            // untouched.
            m_siteObj.Name = name;
            m_siteObj.Phone = address;
            m_siteObj.userName = m_userNameTextBox.Text;
            m_siteObj.Password = m_passwordTextBox.Text;
            m_siteObj.remarks = m_remarksTextBox.Text;
            m_onvifSiteItem = new OnvifSiteItem(m_siteObj, new VideoConfigurationStreamCodec(), SiteInfoState.UpdateSite, 0);
            // Setting DialogResult closes the modal form. The error paths return without setting
            // it, so the dialog stays open.
            DialogResult = DialogResult.OK;
        }
    }
}
