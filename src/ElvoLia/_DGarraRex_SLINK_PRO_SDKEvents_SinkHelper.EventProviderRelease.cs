namespace ElvoLia
{
#pragma warning disable 465
    internal sealed partial class _DGarraRex_SLINK_PRO_SDKEvents_EventProvider
    {
        /// <summary>
        /// The release Dispose calls: every advised sink hands back its cookie, then the connection
        /// point is let go, so a later add looks it up again.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    return;
                foreach (_DGarraRex_SLINK_PRO_SDKEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
#pragma warning restore 465
}
