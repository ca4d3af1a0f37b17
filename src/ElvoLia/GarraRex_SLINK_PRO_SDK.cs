namespace ElvoLia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's outgoing event interface. Its sink helper and the wrapper's multicaster
    /// implement it without a single method, so it is declared without members.
    /// </summary>
    [ComImport, Guid("2C16F772-5699-4C58-A669-906C3A451CEB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DGarraRex_SLINK_PRO_SDKEvents
    {
    }

    /// <summary>
    /// The coclass interface: the control's dispatch interface joined with its event interface,
    /// created as GarraRex_SLINK_PRO_SDKClass.
    /// </summary>
    [ComImport, Guid("29873CE3-3631-47C8-A5C1-464E661F18D3"), CoClass(typeof(GarraRex_SLINK_PRO_SDKClass))]
    public interface GarraRex_SLINK_PRO_SDK : _DGarraRex_SLINK_PRO_SDK, _DGarraRex_SLINK_PRO_SDKEvents_Event
    {
    }

    /// <summary>
    /// Event side of the coclass interface. Handlers are advised through the wrapper's
    /// multicaster or the event provider's add and remove methods.
    /// </summary>
    [ComEventInterface(typeof(_DGarraRex_SLINK_PRO_SDKEvents), typeof(_DGarraRex_SLINK_PRO_SDKEvents_EventProvider)), ComVisible(false)]
    public interface _DGarraRex_SLINK_PRO_SDKEvents_Event
    {
    }
}
