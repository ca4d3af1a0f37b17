namespace GarraRex.Objects
{
    /// <summary>
    /// The kinds of camera whose reference pictures are listed; the value is sent as the listing's
    /// sorting type, and a static camera's pictures come by type, camera and preset (0).
    /// </summary>
    public enum CameraAccessRightTypes
    {
        StaticCamera = 0
    }
}
