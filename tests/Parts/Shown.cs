using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

namespace Tests.Parts
{
    /// <summary>Tests that show forms run one at a time: WinForms under Mono keeps one X connection.</summary>
    [CollectionDefinition("Forms")]
    public class FormsCollection { }

    /// <summary>Shows controls on a form under Xvfb and drives them as a user would.</summary>
    static class Shown
    {
        public static Form On(Control control)
        {
            var form = new Form { ClientSize = control.Size + new Size(20, 20) };
            control.Location = new Point(10, 10);
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        /// <summary>Runs the message loop for a while, as the program would between user actions.</summary>
        public static void Run(int milliseconds)
        {
            var timer = new Timer { Interval = milliseconds };
            timer.Tick += (s, e) => { timer.Stop(); Application.ExitThread(); };
            timer.Start();
            Application.Run();
            timer.Dispose();
        }

        public static Bitmap Draw(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        /// <summary>A left-button press and release on the control, as its window would report them.</summary>
        public static void Press(Control control)
        {
            var args = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        /// <summary>A click on the control, as its window reports one (a check box toggles).</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>A left click at the point, as the control's window gets one: Mono's window takes the
        /// press (focus, MouseDown) and the release (Click, MouseClick, MouseUp) as a user's.</summary>
        public static void ClickAt(Control control, Point at)
        {
            foreach (int message in new[] { 0x201, 0x202 })
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control,
                    new object[] { Message.Create(control.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)(at.Y << 16 | at.X)) });
        }

        /// <summary>Runs the action and answers each message box it shows, as a user closing it would;
        /// returns the boxes' texts in the order they came.</summary>
        public static List<string> Answering(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Runs the message loop, which the client's replies come back through, until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30, [CallerLineNumber] int line = 0)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out at line " + line);
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>Runs the message loop for a while; unlike Run, it leaves the open forms open.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>A field of the object, declared on its type or a base type.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
