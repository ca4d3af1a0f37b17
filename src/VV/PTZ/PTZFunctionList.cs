namespace VV.PTZ
{
    /// <summary>
    /// The groups of PTZ functions a camera is asked about before its controls are enabled.
    /// Each value is the function type number the video control's support query takes.
    /// </summary>
    public static class PTZFunctionList
    {
        public enum PTZFunctionType : short
        {
            PanTilt,
            LenAndZoom,
            Speed,
            Preset,
            Patrol,
            Aux,
            EnviromentWiperWasher
        }
    }
}
