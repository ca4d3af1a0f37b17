/*
 * Declares the delegate signatures that handlers for mouse-button, double-click, move and leave
 * notifications must have, each taking the pointer coordinates where one applies.
 * ComVisible(false) keeps each of these managed delegate types out of COM registration and
 * exported type libraries.
 */
namespace CybeNix {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEventHandler(short x, short y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEventHandler(short x, short y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEventHandler(short x, short y);
    
    /// <summary>
    /// The leave signature carries no coordinates, so its handlers get no position.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_leaveEventHandler();
    
    /// <summary>
    /// Move passes int coordinates while the button signatures pass short, so a handler written for
    /// one cannot be bound to the other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEventHandler(int x, int y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_double_clickEventHandler(short x, short y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_downEventHandler(short x, short y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEventHandler(short x, short y);
}
