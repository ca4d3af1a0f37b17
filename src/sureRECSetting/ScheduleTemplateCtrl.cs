/*
 * Shows the schedule templates that the data container loads asynchronously, rebuilding the list
 * on the UI thread each time they arrive. Adding, editing and deleting go through the info client
 * and then ask for a fresh load. An edit raises m_onTemplateUpdated with the old name first.
 * Dragging a template sends one DragPassObject with its schedule flattened to a string and its
 * event and motion settings as names. SC_init must run before any button or drag is used, since
 * they all read the data container.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.Objects;
using IC;
using LangTranslationLib;

namespace sureRECSetting
{
    /// <summary>
    /// The sureREC schedule recording templates kept in the database. Templates are added, edited
    /// and deleted here; dragging one onto a camera of a sureREC's schedule table gives that camera
    /// the template's schedule and event settings.
    /// </summary>
    public class ScheduleTemplateCtrl : BaseSettingCtrl
    {
        /// <summary>
        /// A fixed string rather than the type name, so that other controls can compare against it
        /// through SC_getIdentifier and refuse template drops.
        /// </summary>
        private const string kIdentifier = "ScheduleTemplateCtrl";

        public delegate void SC_onTemplateUpdated(string oldTemplName, NXRSiteRecordingTemplateInfo newTemplInfo);

        /// <summary>
        /// Raised after a template is edited, with the name it had before, so the sureREC tables
        /// can apply the new version to the cameras that used it.
        /// </summary>
        public event SC_onTemplateUpdated m_onTemplateUpdated;

        /// <summary>
        /// Set by SC_init. Until then, the button handlers and the reload would fail on a null
        /// container.
        /// </summary>
        private DataContainer m_p_dataContainer;
        private ListView m_templateListView;
        private Button m_addBtn;
        private Button m_editBtn;
        private Button m_deleteBtn;

        public ScheduleTemplateCtrl()
        {
            m_identifier = kIdentifier;

            m_templateListView = new ListView();
            m_templateListView.Dock = DockStyle.Fill;
            m_templateListView.View = View.Details;
            m_templateListView.FullRowSelect = true;
            m_templateListView.HideSelection = false;
            // Single selection means SC_selectedTemplate and the drag each deal with exactly one
            // template.
            m_templateListView.MultiSelect = false;
            m_templateListView.Columns.Add("Template", 140);
            m_templateListView.Columns.Add("Server", 60);
            m_templateListView.Columns.Add("Remark", 200);
            m_templateListView.ItemDrag += new ItemDragEventHandler(m_templateListView_ItemDrag);
            // A double-click runs the same handler as the Edit button.
            m_templateListView.DoubleClick += new EventHandler(m_editBtn_Click);

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 32;
            m_addBtn = NewButton("Add", m_addBtn_Click);
            m_editBtn = NewButton("Edit", m_editBtn_Click);
            m_deleteBtn = NewButton("Delete", m_deleteBtn_Click);
            buttonPanel.Controls.AddRange(new Control[] { m_addBtn, m_editBtn, m_deleteBtn });

            Controls.Add(m_templateListView);
            Controls.Add(buttonPanel);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        private Button NewButton(string text, EventHandler handler)
        {
            Button button = new Button();
            button.Text = text;
            button.Click += handler;
            return button;
        }

        /// <summary>
        /// The identifier a dragged template carries, by which the tables tell it from a camera.
        /// </summary>
        public static string SC_getIdentifier()
        {
            return kIdentifier;
        }

        public void SC_init(DataContainer dataContainer)
        {
            m_p_dataContainer = dataContainer;
            SC_reloadTemplates();
        }

        private void SC_reloadTemplates()
        {
            // The refresh is asynchronous: the container calls SC_onTemplatesReceived when the
            // list has arrived.
            m_p_dataContainer.DC_refreshScheduleTemplate(new DataContainer.DC_delegateOnScheduleTemplateRefreshed(SC_onTemplatesReceived));
        }

        private void SC_onTemplatesReceived()
        {
            // The templates arrive on the info client's thread.
            if (InvokeRequired)
            {
                // BeginInvoke queues the rebuild on the UI thread without blocking the info
                // client's thread.
                BeginInvoke(new MethodInvoker(SC_showTemplates));
            }
            else
            {
                SC_showTemplates();
            }
        }

        private void SC_showTemplates()
        {
            m_templateListView.BeginUpdate();
            m_templateListView.Items.Clear();
            foreach (NXRSiteRecordingTemplateInfo templateInfo in m_p_dataContainer.m_scheduleTemplateInfoList)
            {
                ListViewItem item = new ListViewItem(templateInfo.Name);
                item.SubItems.Add(templateInfo.TransmitterType.ToString());
                item.SubItems.Add(templateInfo.Description);
                // The Tag holds the template itself, which Edit, Delete and the drag read back.
                item.Tag = templateInfo;
                m_templateListView.Items.Add(item);
            }
            m_templateListView.EndUpdate();
        }

        private NXRSiteRecordingTemplateInfo SC_selectedTemplate()
        {
            if (m_templateListView.SelectedItems.Count == 0)
            {
                return null;
            }
            return (NXRSiteRecordingTemplateInfo)m_templateListView.SelectedItems[0].Tag;
        }

        private void m_addBtn_Click(object sender, EventArgs e)
        {
            // The Add button passes false here and Edit passes true. The list is reloaded only
            // when the dialog returns OK.
            using (VV.AddNXRSchRecordingTemplateForm form = new VV.AddNXRSchRecordingTemplateForm(m_p_dataContainer.m_p_ic, false))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SC_reloadTemplates();
                }
            }
        }

        private void m_editBtn_Click(object sender, EventArgs e)
        {
            NXRSiteRecordingTemplateInfo templateInfo = SC_selectedTemplate();
            if (templateInfo == null)
            {
                return;
            }
            // The name is kept before the dialog opens, because the edit can rename the template
            // and the event needs the name the cameras still carry.
            string oldName = templateInfo.Name;
            using (VV.AddNXRSchRecordingTemplateForm form = new VV.AddNXRSchRecordingTemplateForm(m_p_dataContainer.m_p_ic, true))
            {
                form.SetTemplate(templateInfo);
                form.ShowDialog();
                // The dialog's m_isEdited flag, not its DialogResult, decides whether anything
                // changed.
                if (form.m_isEdited)
                {
                    if (m_onTemplateUpdated != null)
                    {
                        m_onTemplateUpdated(oldName, form.m_templEditedInfo);
                    }
                    SC_reloadTemplates();
                }
            }
        }

        private void m_deleteBtn_Click(object sender, EventArgs e)
        {
            NXRSiteRecordingTemplateInfo templateInfo = SC_selectedTemplate();
            if (templateInfo == null)
            {
                return;
            }
            if (MessageBox.Show(LangTranslator.Translate("Delete the template?") + "\n" + templateInfo.Name, LangTranslator.Translate("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            VVInfoClient ic = m_p_dataContainer.m_p_ic;
            // The info client answers the handler subscribed on this control that the passed
            // delegate names.
            ic.OnDeleteNXRRecordingTemplateInfoAck -= new VVInfoClient.DeleteNXRRecordingTemplateInfoAck(m_ic_OnDeleteNXRRecordingTemplateInfoAck);
            // Removing before adding keeps exactly one subscription, however many deletes are
            // made.
            ic.OnDeleteNXRRecordingTemplateInfoAck += new VVInfoClient.DeleteNXRRecordingTemplateInfoAck(m_ic_OnDeleteNXRRecordingTemplateInfoAck);
            ic.DeleteNXRRecordingTemplateInfo(templateInfo.ID, new VVInfoClient.DeleteNXRRecordingTemplateInfoAck(m_ic_OnDeleteNXRRecordingTemplateInfoAck));
            // The operation is logged as soon as the request is sent, before the ack reports
            // success or failure.
            ic.LogUserOperation(UserOperation.DeleteSureRECTemplate, templateInfo.Name);
        }

        private void m_ic_OnDeleteNXRRecordingTemplateInfoAck(object sender, bool isSuccess)
        {
            if (!isSuccess)
            {
                MessageBox.Show(LangTranslator.Translate("Cannot delete the template."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The list is reloaded after a failure too, so it shows what the database holds.
            SC_reloadTemplates();
        }

        private void m_templateListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            NXRSiteRecordingTemplateInfo templateInfo = (NXRSiteRecordingTemplateInfo)((ListViewItem)e.Item).Tag;
            // The server type is needed to turn the stored frame sizes into names.
            TxerTypes svrType = templateInfo.TransmitterType;

            DragPassObject passObj = new DragPassObject();
            passObj.m_identifier = kIdentifier;
            passObj.m_sender = this;
            passObj.m_displayName = templateInfo.Name;
            passObj.m_serverType = svrType.ToString();
            passObj.m_schString = ScheduleParser.SP_convertList2Linear(templateInfo.NXRScheduleList);
            // A template with no schedule list sends an empty count, 0, cast to short to fit the
            // field.
            passObj.m_numSch = (short)((templateInfo.NXRScheduleList == null) ? 0 : templateInfo.NXRScheduleList.Count);
            passObj.m_onEventFrameRate = SureRecTools.SC_frameRate2name(templateInfo.OnEventFRate);
            passObj.m_onEventFrameSize = SureRecTools.SC_frameSize2name(templateInfo.OnEventFSize, svrType);
            passObj.m_onEventRecExt = templateInfo.OnEventRecExt.ToString();
            passObj.m_onMotionFrameRate = SureRecTools.SC_frameRate2name(templateInfo.OnMotionFRate);
            passObj.m_onMotionFrameSize = SureRecTools.SC_frameSize2name(templateInfo.OnMotionFSize, svrType);
            passObj.m_onMotionRecExt = templateInfo.OnMotionRecExt.ToString();

            List<DragPassObject> passList = new List<DragPassObject>();
            passList.Add(passObj);
            // The single item carries kIdentifier, which the camera list refuses and which a
            // schedule table can tell from a camera.
            m_templateListView.DoDragDrop(passList, DragDropEffects.Copy);
        }
    }
}
