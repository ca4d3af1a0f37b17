namespace CommonClass.ONVIF
{
    // Callbacks that OnvifInterface hands to the native ONVIF library (kDllName).

    public delegate void OnLiveVideoReadyFunction
        (long userHandle, int deviceId, byte[] outBufPt, int imgSize,
        int width, int height, int frameType, int codec, int isMissedFrame);

    public delegate void OnLiveAudioReadyFunction
        (long userHandle, int deviceId, byte[] outBufPt, int audioSize, int codec);

    public delegate void OnActionCallback(long pUserHandle, string action, int actionType);

    // The kind of action an OnActionCallback reports.
    public enum ActionType
    {
        ACTION_TYPE_ALARM = 0
    }

    public delegate void OnSysReport(long pUserHandle, string report);

    public delegate void OnEventTrigger(long pUserHandle, string eventTopic, string data);
}
