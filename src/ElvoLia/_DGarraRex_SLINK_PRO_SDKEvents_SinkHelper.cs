/*
 * Handles COM event wiring for the control. The provider wraps an object that must be a connection
 * point container. Init uses the event interface's IID to find the matching connection point and
 * creates the list that holds sink helpers. Each sink helper carries a numeric cookie. The
 * constructor sets only the container, so Init has to run before m_ConnectionPoint or
 * m_aEventSinkHelpers are used.
 */
namespace ElvoLia {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGarraRex_SLINK_PRO_SDKEvents_SinkHelper : _DGarraRex_SLINK_PRO_SDKEvents {
        /// <summary>
        /// Public, so code outside the helper can read and set it; it is zero after construction.
        /// </summary>
        public int m_dwCookie;

        internal _DGarraRex_SLINK_PRO_SDKEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }

    sealed partial class _DGarraRex_SLINK_PRO_SDKEvents_EventProvider : _DGarraRex_SLINK_PRO_SDKEvents_Event, IDisposable {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init() {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(new byte[]{114, 247, 22, 44, 153, 86, 88, 76, 166, 105, 144, 108, 58, 69, 28, 235});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public _DGarraRex_SLINK_PRO_SDKEvents_EventProvider(Object container) {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose() {
            // Runs the finalization cleanup now, and then suppresses the finalizer so the runtime
            // does not run that cleanup a second time.
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
