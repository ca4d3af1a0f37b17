/*
 * Lets the user tick which user groups are associated with one siteMATRIX monitor, editing the
 * caller's dictionary in place. On Load it asks the information client for the group list. The
 * reply handler runs on the UI thread and keeps only the user's own group unless he is an
 * administrator. It adds any group missing from the dictionary as unassociated, then lists the
 * shown entries in the same order in m_shownInfos and the checked list box. OK copies each item's
 * tick into its entry through that shared index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IC;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Chooses the user groups whose spot monitor a siteMATRIX monitor is associated with. The
    /// caller's dictionary holds one entry per group already associated; the groups the client
    /// lists are added to it, and on OK every shown entry takes its ticked state. An administrator
    /// sees every group, any other user only his own.
    /// </summary>
    public class SiteMatrixSpotSettingForm : Form
    {
        /// <summary>
        /// One group's entry in the caller's dictionary. The form changes m_groupName and
        /// m_groupIsAsso on the same object the dictionary holds.
        /// </summary>
        public class SpotAssoInfo
        {
            public int m_groupId;
            public string m_groupName;
            public bool m_groupIsAsso;

            public SpotAssoInfo(int groupId, string groupName, bool groupIsAsso)
            {
                m_groupId = groupId;
                m_groupName = groupName;
                m_groupIsAsso = groupIsAsso;
            }
        }

        private VVInfoClient m_ic;
        private int m_groupId;
        private bool m_isAdminGroupUser;
        private Dictionary<int, SpotAssoInfo> m_spotAssoInfos;
        /// <summary>
        /// Item i of groupCheckedListBox is m_shownInfos[i]; the two are cleared and filled
        /// together.
        /// </summary>
        private List<SpotAssoInfo> m_shownInfos = new List<SpotAssoInfo>();

        private CheckedListBox groupCheckedListBox = new CheckedListBox();
        private Button okBTN = new Button();
        private Button cancelBTN = new Button();

        public SiteMatrixSpotSettingForm(ref VVInfoClient ic, int groupId, bool isAdminGroupUser, string siteMatrixName, string monitorName, Dictionary<int, SpotAssoInfo> spotAssoInfos)
        {
            m_ic = ic;
            m_groupId = groupId;
            m_isAdminGroupUser = isAdminGroupUser;
            m_spotAssoInfos = spotAssoInfos;

            Text = LangTranslator.Translate("Spot setting");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 300);
            Label label = new Label();
            label.SetBounds(10, 10, 300, 36);
            label.Text = LangTranslator.Translate("Groups whose spot shows") + " " + siteMatrixName + " - " + monitorName + ":";
            groupCheckedListBox.SetBounds(10, 50, 300, 200);
            groupCheckedListBox.CheckOnClick = true;
            okBTN.SetBounds(140, 260, 80, 28);
            okBTN.Text = LangTranslator.Translate("OK");
            okBTN.Click += new EventHandler(okBTN_Click);
            cancelBTN.SetBounds(230, 260, 80, 28);
            cancelBTN.Text = LangTranslator.Translate("Cancel");
            cancelBTN.DialogResult = DialogResult.Cancel;
            CancelButton = cancelBTN;
            Controls.AddRange(new Control[] { label, groupCheckedListBox, okBTN, cancelBTN });

            Load += new EventHandler(SiteMatrixSpotSettingForm_Load);
            FormClosed += new FormClosedEventHandler(SiteMatrixSpotSettingForm_FormClosed);
        }

        private void SiteMatrixSpotSettingForm_Load(object sender, EventArgs e)
        {
            m_ic.OnGroupReceivedEvent += new VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
            // The handler is both subscribed to the event and passed to GetGroup. It unsubscribes
            // itself on the first reply it handles.
            m_ic.GetGroup(new VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent));
        }

        private void m_ic_OnGroupReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id)
        {
            if (InvokeRequired)
            {
                // Replies may come on another thread, so the same handler is re-run on the UI
                // thread with the same arguments before it touches any control.
                BeginInvoke(new VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent), sender, group_ids, group_names, msg_id);
                return;
            }
            // Removing with a new delegate works because delegates compare by target and method.
            // Later group replies then leave the list alone.
            m_ic.OnGroupReceivedEvent -= new VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
            groupCheckedListBox.Items.Clear();
            m_shownInfos.Clear();
            for (int i = 0; i < group_ids.Length; i++)
            {
                // A group ID that isn't an integer string throws here.
                int groupId = Convert.ToInt32(group_ids[i]);
                // A non-administrator sees only the group whose ID equals m_groupId, so the list
                // holds at most one item.
                if (!m_isAdminGroupUser && groupId != m_groupId)
                {
                    continue;
                }
                SpotAssoInfo info;
                // Groups not yet in the dictionary are added unticked, and they stay added even if
                // the dialog is cancelled. Existing entries keep their tick and take the name the
                // client sends.
                if (!m_spotAssoInfos.TryGetValue(groupId, out info))
                {
                    info = new SpotAssoInfo(groupId, group_names[i], false);
                    m_spotAssoInfos.Add(groupId, info);
                }
                info.m_groupName = group_names[i];
                m_shownInfos.Add(info);
                groupCheckedListBox.Items.Add(info.m_groupName, info.m_groupIsAsso);
            }
        }

        private void okBTN_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_shownInfos.Count; i++)
            {
                // Only shown entries change. Dictionary entries for groups the client did not list
                // keep their value.
                m_shownInfos[i].m_groupIsAsso = groupCheckedListBox.GetItemChecked(i);
            }
            DialogResult = DialogResult.OK;
        }

        private void SiteMatrixSpotSettingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Also removed here in case the form closes before any reply arrives.
            m_ic.OnGroupReceivedEvent -= new VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
        }
    }
}
