namespace TordaRex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: the control's dispatch interface joined with its event interface,
    /// created as GarraRex_VMS_PROClass.
    /// </summary>
    [ComImport, Guid("5E62E579-C22B-4F87-8379-10BCB1D25B41"), CoClass(typeof(GarraRex_VMS_PROClass))]
    public interface GarraRex_VMS_PRO : _DGarraRex_VMS_PRO, _DGarraRex_VMS_PROEvents_Event
    {
    }

    /// <summary>
    /// Event side of the coclass interface. Handlers are advised through the wrapper's
    /// multicaster.
    /// </summary>
    [ComVisible(false)]
    public interface _DGarraRex_VMS_PROEvents_Event
    {
    }
}
