namespace CybeNix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: the control's dispatch interface joined with its event interface,
    /// created as GarraRex_SURE_REC_VIEWER_SDKClass.
    /// </summary>
    [ComImport, Guid("E64F9057-8D33-4943-B4AF-7C3C6DA40D0F"), CoClass(typeof(GarraRex_SURE_REC_VIEWER_SDKClass))]
    public interface GarraRex_SURE_REC_VIEWER_SDK : _DGarraRex_SURE_REC_VIEWER_SDK, _DGarraRex_SURE_REC_VIEWER_SDKEvents_Event
    {
    }

    /// <summary>
    /// Event side of the coclass interface. Handlers are advised through the wrapper's
    /// multicaster.
    /// </summary>
    [ComVisible(false)]
    public interface _DGarraRex_SURE_REC_VIEWER_SDKEvents_Event
    {
    }
}
