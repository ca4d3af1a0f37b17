namespace AxCybeNix
{
    /// <summary>
    /// Arguments of nxm_on_mouse_move, as the multicaster passes them: the pointer position in ints.
    /// </summary>
    public class _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEvent
    {
        public int x;
        public int y;

        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEvent(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
