namespace LanveLix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: the control's dispatch interface joined with its event interface,
    /// created as GarraRexOnvifClass.
    /// </summary>
    [ComImport, Guid("494D1312-02FC-40AD-A958-6E29F0D3ED7F"), CoClass(typeof(GarraRexOnvifClass))]
    public interface GarraRexOnvif : _DGarraRexOnvif, _DGarraRexOnvifEvents_Event
    {
    }

    /// <summary>
    /// Event side of the coclass interface. Handlers are advised through the wrapper's
    /// multicaster or the event provider's add and remove methods.
    /// </summary>
    [ComEventInterface(typeof(_DGarraRexOnvifEvents), typeof(_DGarraRexOnvifEvents_EventProvider)), ComVisible(false)]
    public interface _DGarraRexOnvifEvents_Event
    {
    }
}
