/*
 * Receives the control's event calls as the COM sink and forwards each one to a managed delegate.
 * The event provider creates one helper per added handler, sets just one of its four delegate
 * fields plus its cookie, and then advises it. Each event method calls its delegate if one is set
 * and otherwise does nothing.
 */
namespace LanveLix
{
    /// <summary>
    ///_DGarraRexOnvifEvents_SinkHelper.
    ///EVENT SINK HELPER CLASS
    ///</summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DGarraRexOnvifEvents_SinkHelper : LanveLix._DGarraRexOnvifEvents
    {

        /// <summary>
        /// Public so the provider can set them. The provider fills in just one of these four
        /// delegate fields per helper.
        /// </summary>
        public _DGarraRexOnvifEvents_TOonRequestReceivedEventHandler m_TOonRequestReceivedDelegate;

        public _DGarraRexOnvifEvents_TOonErrorEventHandler m_TOonErrorDelegate;

        public _DGarraRexOnvifEvents_TOonErrorCodeEventHandler m_TOonErrorCodeDelegate;

        public _DGarraRexOnvifEvents_TOonFrameReceivedEventHandler m_TOonFrameReceivedDelegate;

        /// <summary>
        /// Cookie returned by Advise, which the provider uses to Unadvise this helper. It is 0
        /// until the helper is advised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the control through the events interface. With no delegate set, the call is
        /// dropped.
        /// </summary>
        public void TOonRequestReceived(string identifier, string key, string data)
        {
            if ((this.m_TOonRequestReceivedDelegate != null))
            {
                this.m_TOonRequestReceivedDelegate(identifier, key, data);
                return;
            }
        }

        /// <summary>
        /// Forwards the short error code unchanged, or drops the call if no TOonError delegate is
        /// set.
        /// </summary>
        public void TOonError(string identifier, string key, short error)
        {
            if ((this.m_TOonErrorDelegate != null))
            {
                this.m_TOonErrorDelegate(identifier, key, error);
                return;
            }
        }

        public void TOonErrorCode(string identifier, string key, short error)
        {
            if ((this.m_TOonErrorCodeDelegate != null))
            {
                this.m_TOonErrorCodeDelegate(identifier, key, error);
                return;
            }
        }

        /// <summary>
        /// pBuffer is passed on by reference, so a value the handler writes to it flows back out
        /// through this method's ref parameter.
        /// </summary>
        public void TOonFrameReceived(string identifier, short camera_number, short width, short height, short frame_type, short image_compression, short codec, short year, short month, short day, short hour, short min, short sec, short msec, ref long pBuffer, int image_size)
        {
            if ((this.m_TOonFrameReceivedDelegate != null))
            {
                this.m_TOonFrameReceivedDelegate(identifier, camera_number, width, height, frame_type, image_compression, codec, year, month, day, hour, min, sec, msec, ref pBuffer, image_size);
                return;
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates helpers. All delegates start null and the cookie
        /// starts at 0.
        /// </summary>
        internal _DGarraRexOnvifEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_TOonRequestReceivedDelegate = null;
            this.m_TOonErrorDelegate = null;
            this.m_TOonErrorCodeDelegate = null;
            this.m_TOonFrameReceivedDelegate = null;
        }
    }
}
