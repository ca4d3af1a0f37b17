namespace ZensaVio
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: the control's dispatch interface joined with its event interface,
    /// created as GarraRex_UPnP_PRO_SDKClass.
    /// </summary>
    [ComImport, Guid("7B2A3339-7E11-4FD6-830A-C9259A9D0186"), CoClass(typeof(GarraRex_UPnP_PRO_SDKClass))]
    public interface GarraRex_UPnP_PRO_SDK : _DGarraRex_UPnP_PRO_SDK, _DGarraRex_UPnP_PRO_SDKEvents_Event
    {
    }

    /// <summary>
    /// Event side of the coclass interface. Handlers are advised through the event provider's add
    /// and remove methods.
    /// </summary>
    [ComEventInterface(typeof(_DGarraRex_UPnP_PRO_SDKEvents), typeof(_DGarraRex_UPnP_PRO_SDKEvents_EventProvider)), ComVisible(false)]
    public interface _DGarraRex_UPnP_PRO_SDKEvents_Event
    {
    }
}
