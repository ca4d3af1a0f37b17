namespace WelveFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: the control's dispatch interface joined with its event interface,
    /// created as GarraRex_VMS_PRO_PLAYBACKClass.
    /// </summary>
    [ComImport, Guid("773E66F0-3A0C-4DF4-B81C-E34647DB61E4"), CoClass(typeof(GarraRex_VMS_PRO_PLAYBACKClass))]
    public interface GarraRex_VMS_PRO_PLAYBACK : _DGarraRex_VMS_PRO_PLAYBACK, _DGarraRex_VMS_PRO_PLAYBACKEvents_Event
    {
    }

    /// <summary>
    /// Event side of the coclass interface. Handlers are advised through the wrapper's
    /// multicaster or the event provider's add and remove methods.
    /// </summary>
    [ComEventInterface(typeof(_DGarraRex_VMS_PRO_PLAYBACKEvents), typeof(_DGarraRex_VMS_PRO_PLAYBACKEvents_EventProvider)), ComVisible(false)]
    public interface _DGarraRex_VMS_PRO_PLAYBACKEvents_Event
    {
    }
}
