using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// VV's sites from its main window, run as Program runs it and logged in as the
    /// administrator, on a copy of the database that IC's start made, the recorders behind the
    /// ActiveX stand-in.
    /// </summary>
    [Collection("Forms")]
    public class MainWindowSitesTests : OwnDocuments
    {

        public MainWindowSitesTests(IcStart start) : base(start)
        {
        }

        /// <summary>
        /// Quick connect: a typed IP address is offered to Add Site as typed; a bare name is
        /// offered as the DDNS address it stands for.
        /// </summary>
        [Fact]
        public void QuickConnectOffersATypedAddressAsTypedAndABareNameAsItsDdnsAddress()
        {
            var offered = new List<string>();
            using (VVStartTests.Answer(() => Application.OpenForms.OfType<SiteManagementCtrl.FormAddSiteManually>().FirstOrDefault(f => f.Visible), add =>
            {
                offered.Add(Shown.Field<TextBox>(add, "m_addressTextBox").Text);
                add.Close();
            }, true))
            {
                VVStartTests.RunLoggedIn(main =>
                {
                    foreach (string typed in new[] { "127.0.0.8", "frontgate" })
                    {
                        var box = Shown.Field<ToolStripComboBox>(main, "toolStripComboBoxConnectSite");
                        box.Text = typed;
                        Invoke(main, "toolStripComboBoxConnectSite_KeyUp", box, new KeyEventArgs(Keys.Return));
                    }
                });
            }
            Assert.Equal(new[] { "127.0.0.8", "www.frontgate.garrarex.net" }, offered);
        }

        /// <summary>
        /// System > Site management: a site added there (from its recorder) is listed, and deleted
        /// there through the main window, with the window still open.
        /// </summary>
        [Fact]
        public void SiteAddedInSiteManagementIsDeletedThere()
        {
            int listedAfterAdd = 0;
            bool deleted = false;
            VV.MainForm shown = null;
            Func<Form> management = () => Application.OpenForms.OfType<VV.SiteManagementForm>().FirstOrDefault(f => f.Visible);
            Func<Form, ListView> list = form => Shown.Field<ListView>(form, "m_siteListView");
            using (VVStartTests.Answer(management, form => Shown.Field<Button>(form, "m_addButton").PerformClick()))
            using (VVStartTests.Answer(() => Application.OpenForms.OfType<SiteManagementCtrl.FormAddSiteManually>().FirstOrDefault(f => f.Visible), add =>
            {
                Shown.Field<TextBox>(add, "m_nameTextBox").Text = "Front gate";
                Shown.Field<TextBox>(add, "m_addressTextBox").Text = "127.0.0.1";
                Shown.Field<TextBox>(add, "m_passwordTextBox").Text = "1234";
                Shown.Field<TextBox>(add, "m_serialNoTextBox").Text = "GX0001";
                Shown.Field<Button>(add, "m_okButton").PerformClick();
            }))
            // once the main window, which deletes the site, knows it
            using (VVStartTests.Answer(() => management() != null && list(management()).Items.Count == 1
                && Shown.Field<CommonClass.SiteTreeViewManager>(shown, "m_siteTreeViewManager").GetSiteObjs().Length == 1 ? management() : null, form =>
            {
                listedAfterAdd = list(form).Items.Count;
                list(form).Items[0].Selected = true;
                Shown.Field<Button>(form, "m_deleteButton").PerformClick();
            }))
            using (VVStartTests.Answer(() => listedAfterAdd == 1 && list(management()).Items.Count == 0 ? management() : null, form =>
            {
                deleted = true;
                form.Close();
            }))
            {
                VVStartTests.RunLoggedIn(main =>
                {
                    shown = main;
                    Invoke(main, "systemSiteManagementToolStripMenuItem_Click", main, EventArgs.Empty);
                });
            }
            Assert.Equal(1, listedAfterAdd);
            Assert.True(deleted);
        }

        /// <summary>
        /// Text that names no site or group, dropped on the site tree from another program, is
        /// left alone: the drop handler ends without an error.
        /// </summary>
        [Fact]
        public void TextThatNamesNoSiteDroppedOnTheSiteTreeIsLeftAlone()
        {
            VVStartTests.RunLoggedIn(main =>
            {
                var tree = Shown.Field<TreeView>(main, "liveSiteSelectionTreeViewTreeView");
                System.Drawing.Point point = tree.PointToScreen(new System.Drawing.Point(10, 10));
                var drop = new DragEventArgs(new DataObject("Front gate"), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move);
                Invoke(tree, "OnDragDrop", drop);
            });
        }

        /// <summary>
        /// A site node dragged in the site tree and dropped on a group node, as the tree's drag
        /// hands it on, is taken by the drop handler without an error.
        /// </summary>
        [Fact]
        public void SiteDroppedOnAGroupOfTheSiteTreeIsTaken()
        {
            Func<VV.MainForm, TreeView> tree = main => Shown.Field<TreeView>(main, "liveSiteSelectionTreeViewTreeView");
            VVStartTests.RunWithASite(main => tree(main).Nodes.Count > 0 && tree(main).Nodes[0].Nodes.Count > 0, (main, siteID) =>
            {
                TreeNode group = tree(main).Nodes[0], site = group.Nodes[0];
                string sep = CommonClass.SiteTreeViewManager.TagSeparator;
                string text = CommonClass.SiteTreeViewManager.TreeNodeString + sep + site.Level + sep + site.Tag + sep + 0;
                System.Drawing.Point point = tree(main).PointToScreen(new System.Drawing.Point(group.Bounds.X + 5, group.Bounds.Y + 5));
                var drop = new DragEventArgs(new DataObject(text), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move);
                Invoke(tree(main), "OnDragDrop", drop);
            });
        }

        private static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }
    }
}
