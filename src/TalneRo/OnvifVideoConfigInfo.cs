namespace TalneRo
{
    /// <summary>
    /// The type of the setting manager's video-configuration record and of TalneRo's
    /// OnGetOnvifVideoConfigInfoEvent; nothing in the code fills or reads it.
    /// </summary>
    public class OnvifVideoConfigInfo
    {
    }
}
