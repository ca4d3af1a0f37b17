using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using com.garrarex.AnalyticMod;
using RenroVex;
using Xunit;

namespace Tests.Parts
{
    [Collection("Forms")]
    public class RenroVexTests
    {
        /// <summary>The drawn calibration figure (the dark red stroke): its head and foot rows and its width.</summary>
        private static Rectangle Figure(Control panel)
        {
            using (Bitmap bitmap = Shown.Draw(panel))
            {
                int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
                for (int y = 0; y < bitmap.Height; y++)
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        if (c.R > 100 && c.G < 40 && c.B < 40)
                        {
                            left = System.Math.Min(left, x);
                            right = System.Math.Max(right, x);
                            top = System.Math.Min(top, y);
                            bottom = System.Math.Max(bottom, y);
                        }
                    }
                return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
            }
        }

        private static void Mouse(Control control, string name, MouseButtons button, Point at)
        {
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, at.X, at.Y, 0) });
        }

        /// <summary>
        /// Calibration: the camera's height, tilt and field of view project a person-sized figure
        /// standing on the ground into the picture; dragging the figure up puts it farther away,
        /// so it stands higher in the picture and is drawn smaller.
        /// </summary>
        [Fact]
        public void CalibrationFigureStandsOnTheGroundAsTheCameraSeesIt()
        {
            var setting = new SiteSettingItem();
            setting.mCalibration.mEnabled = true;
            var view = new RenroVex.RenroVex { Size = new Size(640, 360) };
            view.SetSetting(setting, new bool[5]);
            view.setMode(Info.kModeCalibration);
            view.UpdateUdpImage(new Bitmap(640, 360));
            Form form = Shown.On(view);
            try
            {
                Control panel = view.GetUDPDataPresentPanel();
                Rectangle near = Figure(panel);
                Assert.InRange(near.Left + near.Width / 2, 318, 322);
                Assert.True(near.Height > 4 * near.Width);

                Point grip = new Point(near.Left + near.Width / 2, near.Top + near.Height / 2);
                Mouse(panel, "OnMouseDown", MouseButtons.Left, grip);
                Mouse(panel, "OnMouseMove", MouseButtons.Left, new Point(grip.X, grip.Y - 20));
                Mouse(panel, "OnMouseUp", MouseButtons.Left, new Point(grip.X, grip.Y - 20));
                Rectangle far = Figure(panel);
                Assert.True(far.Bottom < near.Bottom && far.Height < near.Height, near + " then " + far);

                // The calibration panel's tilt: a camera looking further down sees the same spot
                // higher in its picture; the module is told the setting changed.
                int changes = 0;
                view.OnUdpXmlSettingsChangedEvent += sender => changes++;
                view.GetCurrentSetting().mCalibration.mTilt = Calibration.toRadian(40);
                view.updateCalibration();
                Rectangle tilted = Figure(panel);
                Assert.True(tilted.Bottom < far.Bottom, far + " then " + tilted);
                Assert.Equal(1, changes);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// The selected counting line is renamed in the dialog the menu opens; OK takes the typed
        /// name and reports the change, Cancel leaves the name as it was.
        /// </summary>
        [Fact]
        public void SelectedCountingLineIsRenamedInItsDialog()
        {
            var view = new RenroVex.RenroVex();
            view.SetSetting(new SiteSettingItem(), new[] { true, false, false, false, false });
            int changes = 0;
            view.OnUdpXmlSettingsChangedEvent += sender => changes++;
            string shownName = null;
            string button = "mButtonOK";
            var user = new Timer { Interval = 50 };
            user.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is FormRenameAZoneLine && open.Visible)
                    {
                        user.Stop();
                        TextBox name = Shown.Find<TextBox>(open, "mTextBoxName");
                        shownName = name.Text;
                        name.Text = "Entrance";
                        Shown.Find<Button>(open, button).PerformClick();
                        return;
                    }
                }
            };

            using (Shown.On(view))
            {
                user.Start();
                Assert.True(view.RenameSelectedZoneLine());
                Assert.Equal("CL 00", shownName);
                Assert.Equal("Entrance", view.GetCurrentSetting().mCountingSettings[0].Name);
                Assert.Equal(1, changes);

                button = "mButtonCancel";
                user.Start();
                Assert.True(view.RenameSelectedZoneLine());
                Assert.Equal("Entrance", shownName);
                Assert.Equal("Entrance", view.GetCurrentSetting().mCountingSettings[0].Name);
                Assert.Equal(1, changes);
            }
            user.Dispose();
        }
    }
}
