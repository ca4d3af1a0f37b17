namespace LorreVex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: the control's dispatch interface joined with its event interface,
    /// created as GarraRex_UPnP_SDKClass.
    /// </summary>
    [ComImport, Guid("A0B77EE8-9E90-4570-86B7-B82ADD0EBD49"), CoClass(typeof(GarraRex_UPnP_SDKClass))]
    public interface GarraRex_UPnP_SDK : _DGarraRex_UPnP_SDK, _DGarraRex_UPnP_SDKEvents_Event
    {
    }

    /// <summary>
    /// Event side of the coclass interface. Handlers are advised through the wrapper's
    /// multicaster or the event provider's add and remove methods.
    /// </summary>
    [ComEventInterface(typeof(_DGarraRex_UPnP_SDKEvents), typeof(_DGarraRex_UPnP_SDKEvents_EventProvider)), ComVisible(false)]
    public interface _DGarraRex_UPnP_SDKEvents_Event
    {
    }
}
