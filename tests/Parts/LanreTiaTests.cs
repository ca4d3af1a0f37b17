/*
 * Exercises the site and user selection tree views by giving them plain objects and checking node
 * texts, check-box cascades and the selected node lists. TreeOf finds the inner GarraRexTreeView,
 * while Site and Cameras build the input records. In the site test, checking a customer node
 * selects each camera of a multi-camera site and the whole of a single-camera site. Unchecking one
 * camera then leaves the customer unchecked in the mixed state.
 */
using System.Linq;
using System.Windows.Forms;
using GarraRex.Objects;
using LanreTia;
using LanreTia.Modules;
using Xunit;

namespace Tests.Parts
{
    [Collection("Forms")]
    public class LanreTiaTests
    {
        private static GarraRexTreeView TreeOf(Control owner)
        {
            // This is a depth-first search in Controls order. It returns the first
            // GarraRexTreeView found, or null when there is none.
            foreach (Control child in owner.Controls)
            {
                GarraRexTreeView tree = child as GarraRexTreeView ?? TreeOf(child);
                if (tree != null)
                    return tree;
            }
            return null;
        }

        private static SiteObj Site(string id, string customer, SiteType type)
        {
            return new SiteObj { SiteID = id, CustomerID = customer, Name = "Site " + id, siteType = type };
        }

        private static CameraNameList Cameras(string siteID, int installed)
        {
            // Only the first installed slots are set, so cameraNameList and the two flag arrays
            // must already hold at least that many entries.
            var cameras = new CameraNameList { siteID = siteID, installedCam = installed };
            for (int i = 0; i < installed; i++)
            {
                // The names are left empty, and the assertion on "Cam2" below shows the tree then
                // numbers cameras from 1.
                cameras.cameraNameList[i] = "";
                cameras.cameraIsInstalled[i] = cameras.cameraIsAccessable[i] = true;
            }
            return cameras;
        }

        [Fact]
        public void CheckingAGroupSelectsItsCamerasAndSingleCameraSites()
        {
            // ShowONVIFSites is false, so the Onvif site 12 is left out and North counts two
            // sites.
            var view = new SiteSelectionTreeView { ShowAllGroup = true, ShowCheckBoxs = true, ShowCheckBoxTriStates = true, ShowONVIFSites = false };
            view.SetData(
                new[] { Site("10", "1", SiteType.GarraRex), Site("11", "1", SiteType.GarraRex), Site("12", "1", SiteType.Onvif), Site("20", "2", SiteType.GarraRex) },
                new[] { new CustomerObj { ID = "1", CompanyName = "North" }, new CustomerObj { ID = "2", CompanyName = "South" } },
                new[] { Cameras("10", 2), Cameras("11", 1), Cameras("12", 2), Cameras("20", 1) });
            // Nodes[0] is the all group, and its first child is customer North.
            TreeNode north = TreeOf(view).Nodes[0].Nodes[0];
            Assert.Equal("North (2)", north.Text);
            Assert.Equal("Cam2", north.Nodes[0].Nodes[1].Text);

            north.Checked = true;
            // Site 10 has two cameras, so they are listed one by one with their indexes. Site 11
            // has a single camera and is listed as a Sites node with index 0.
            Assert.Equal(new[] { "Cameras 10 0", "Cameras 10 1", "Sites 11 0" },
                view.GetSelectedNodeList().Select(n => n.NodeType + " " + n.ID + " " + n.CamIndex));

            north.Nodes[0].Nodes[0].Checked = false;
            Assert.False(north.Checked);
            // State image 2 marks the mixed state: the node is not checked, but some of its
            // children are.
            Assert.Equal(2, north.StateImageIndex);
            Assert.Equal(new[] { "Cameras 10 1", "Sites 11 0" },
                view.GetSelectedNodeList().Select(n => n.NodeType + " " + n.ID + " " + n.CamIndex));
        }

        [Fact]
        public void CheckedUsersAreReturnedByGroup()
        {
            var view = new UserSelectionTreeView { ShowCheckBoxs = true, ShowCheckBoxTriStates = true };
            view.SetData(
                new[] { new UserInfoObj { user_id = "7", user_name = "ann", group_id = "1" }, new UserInfoObj { user_id = "8", user_name = "bob", group_id = "2" } },
                new[] { "1", "2" }, new[] { "Admins", "Guests" });
            // Nodes[1] is the second group, Guests, and "(1)" counts its one user.
            TreeNode guests = TreeOf(view).Nodes[1];
            Assert.Equal("Guests (1)", guests.Text);

            guests.Checked = true;
            UserSelectionTreeView.NodeInfo user = view.GetSelectedNodeList().Single();
            Assert.Equal(UserSelectionTreeView.NodeTypes.User, user.NodeType);
            // The user_id "8" comes back as the integer 8.
            Assert.Equal(8, user.ID);
        }
    }
}
