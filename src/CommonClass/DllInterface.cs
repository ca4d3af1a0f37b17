/*
 * Declares delegate signatures and plain types for a native live-video layer: frame and audio
 * callbacks, mouse and state-change callbacks, PTZ speed and direction enums, and a holder for
 * connection settings. Nothing here calls native code; the types only fix the shapes that callers
 * and callbacks share.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

using System.Runtime.InteropServices;


namespace CommonClass
{
    public class DllInterface
    {
        #region For Live Video/Audio

        /// <summary>
        /// Signature for a live frame callback: the buffer carries imgSize bytes of a width by
        /// height frame, with frame type, codec and the missed-frame flag passed as ints.
        /// </summary>
        public delegate void OnLiveVideoReadyFunction
            (long userHandle, int deviceId, byte[] outBufPt, int imgSize,
            int width, int height, int frameType, int codec, int isMissedFrame);

        public delegate void OnLiveAudioReadyFunction
            (long userHandle, int deviceId, byte[] outBufPt, int audioSize, int codec);

        #endregion

        #region Mouse event

        /// <summary>
        /// Each bool is marshalled as one byte rather than the default four-byte BOOL, so native
        /// code passing one-byte flags is read correctly.
        /// </summary>
        public delegate void OnMouseEvent(int mouseAction, long hitTexHandle,
            int texX, int texY, int x, int y,
           [MarshalAs(UnmanagedType.I1)]bool isShift, [MarshalAs(UnmanagedType.I1)]bool isControl,
           [MarshalAs(UnmanagedType.I1)]bool isMouseLD, [MarshalAs(UnmanagedType.I1)]bool isMouseMD, [MarshalAs(UnmanagedType.I1)]bool isMouseRD, long user);

        #endregion

        #region SysState change event

        public delegate void OnSysStateChangedEx
            (long pUserHandle, int camId, int state);

        #endregion

        #region Params enum and Event params

        /// <summary>
        /// Explicit values 0 to 4 keep the integers stable even if the members are reordered.
        /// </summary>
        public enum PTZSpeed
        {
            VerySlow = 0,
            Slow = 1,
            Medium = 2,
            Fast = 3,
            VeryFast = 4
        }

        /// <summary>
        /// No explicit values, so Left is 0 up to None at 10; reordering members changes the
        /// integers passed on.
        /// </summary>
        public enum PTZPanTiltType
        {
            Left,
            Right,
            Top,
            Down,
            LeftUp,
            LeftDown,
            RightUp,
            RightDown,
            ZoomIn,
            ZoomOut,
            None
        }

        public delegate void OnEventStateChangedEvent(FenriNia.FenriNia.EventTypes type, Int16 srcID, FenriNia.FenriNia.EventStatus state, DateTime eventDateTime, Int32 globalSdkIndex);
      

        /// <summary>
        /// Holds connection settings exactly as given; each setter stores its value with no checks.
        /// </summary>
        public class ConnectInfo
        {
            #region Properties

            string m_ip;
            public string IP
            {
                get { return m_ip; }
                set { m_ip = value; }
            }

            ushort m_port;
            public ushort Port
            {
                get { return m_port; }
                set { m_port = value; }
            }

            string m_username;
            public string Username
            {
                get { return m_username; }
                set { m_username = value; }
            }

            string m_password;
            public string Password
            {
                get { return m_password; }
                set { m_password = value; }
            }

            int m_delayTime;
            public int DelayTime
            {
                get { return m_delayTime; }
                set { m_delayTime = value; }
            }

            string m_profileName;
            public string ProfileName
            {
                get { return m_profileName; }
                set { m_profileName = value; }
            }
            #endregion
        }

        #endregion
    }
}
