namespace QuanoVo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's outgoing event interface. Its sink helper and the wrapper's multicaster
    /// implement it without a single method, so it is declared without members.
    /// </summary>
    [ComImport, Guid("F955BFE8-3394-4C9F-9D8B-B06D37748CCA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DGarraRex_SLINK_SDKEvents
    {
    }

    /// <summary>
    /// The coclass interface: the control's dispatch interface joined with its event interface,
    /// created as GarraRex_SLINK_SDKClass.
    /// </summary>
    [ComImport, Guid("99B48A26-7A7F-4234-A8E3-04A94AF18C84"), CoClass(typeof(GarraRex_SLINK_SDKClass))]
    public interface GarraRex_SLINK_SDK : _DGarraRex_SLINK_SDK, _DGarraRex_SLINK_SDKEvents_Event
    {
    }

    /// <summary>
    /// Event side of the coclass interface. Handlers are advised through the wrapper's
    /// multicaster or the event provider's add and remove methods.
    /// </summary>
    [ComEventInterface(typeof(_DGarraRex_SLINK_SDKEvents), typeof(_DGarraRex_SLINK_SDKEvents_EventProvider)), ComVisible(false)]
    public interface _DGarraRex_SLINK_SDKEvents_Event
    {
    }
}
