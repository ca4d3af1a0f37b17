using System.Collections.Generic;
using System.Windows.Forms;

namespace VV
{
    /// <summary>
    /// Which keys are held down in this program's windows, for the keyboard shortcuts the main
    /// window polls (Esc, F5/F6/F10, the arrows, page keys and the digits of the playback view).
    /// Key presses are followed through a message filter on the UI thread, so presses made in
    /// other programs are never seen.
    /// </summary>
    public static class WinKeyboardInput
    {
        /// <summary>The keys the callers ask about, by their virtual-key codes.</summary>
        public enum Keys
        {
            ESC = 0x1B,
            PageUp = 0x21,
            PageDown = 0x22,
            LeftArrow = 0x25,
            UpArrow = 0x26,
            RightArrow = 0x27,
            DownArrow = 0x28,
            Key0 = 0x30,
            Key1 = 0x31,
            Key2 = 0x32,
            Key3 = 0x33,
            Key4 = 0x34,
            Key5 = 0x35,
            NumPad0 = 0x60,
            NumPad1 = 0x61,
            NumPad2 = 0x62,
            NumPad3 = 0x63,
            NumPad4 = 0x64,
            NumPad5 = 0x65,
            F5 = 0x74,
            F6 = 0x75,
            F10 = 0x79
        }

        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        private static readonly HashSet<int> m_keysDown = new HashSet<int>();
        private static readonly object m_lock = new object();
        private static bool m_isFilterAdded;

        private class KeyStateFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                int key = m.WParam.ToInt32() & 0xFF;
                lock (m_lock)
                {
                    if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                    {
                        m_keysDown.Add(key);
                    }
                    else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
                    {
                        m_keysDown.Remove(key);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True while one of this program's windows is the active one. The first call, made on
        /// the UI thread, starts following the key presses.
        /// </summary>
        public static bool IsKeyDownFromThisSoftware()
        {
            if (!m_isFilterAdded)
            {
                m_isFilterAdded = true;
                Application.AddMessageFilter(new KeyStateFilter());
            }
            if (Form.ActiveForm == null)
            {
                // A key released while another program had the input never reaches us.
                lock (m_lock)
                {
                    m_keysDown.Clear();
                }
                return false;
            }
            return true;
        }

        public static bool IsKeyDown(Keys key)
        {
            lock (m_lock)
            {
                return m_keysDown.Contains((int)key);
            }
        }
    }
}
