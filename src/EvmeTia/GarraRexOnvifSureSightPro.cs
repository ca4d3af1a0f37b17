namespace EvmeTia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: the control's dispatch interface joined with its event interface,
    /// created as GarraRexOnvifSureSightProClass.
    /// </summary>
    [ComImport, Guid("B43D5C00-CCF4-4EC0-8B8C-5C723CCC40C8"), CoClass(typeof(GarraRexOnvifSureSightProClass))]
    public interface GarraRexOnvifSureSightPro : _DGarraRexOnvifSureSightPro, _DGarraRexOnvifSureSightProEvents_Event
    {
    }

    /// <summary>
    /// Event side of the coclass interface. Handlers are advised through the wrapper's
    /// multicaster or the event provider's add and remove methods.
    /// </summary>
    [ComEventInterface(typeof(_DGarraRexOnvifSureSightProEvents), typeof(_DGarraRexOnvifSureSightProEvents_EventProvider)), ComVisible(false)]
    public interface _DGarraRexOnvifSureSightProEvents_Event
    {
    }
}
