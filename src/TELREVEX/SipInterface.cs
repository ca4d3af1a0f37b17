namespace TELREVEX
{
    //////////////////////////////////////////////////////////////////
    //description: system event callback
    //
    //parameter: 
    //[IN]  eventId: event's type
    //[IN]  srcId: event cause's category id
    //[IN]  status: event status
    //[IN]  dateTime: event's generation time
    //[IN]  userHandle: user handle
    //
    //return:void
    //////////////////////////////////////////////////////////////////
    public delegate void OnEventChanged(int eventId, int srcId, int status, string dateTime, long userHandle);

    //////////////////////////////////////////////////////////////////
    //description: system event callback
    //
    //parameter: 
    //[IN]  eventId: event's type
    //[IN]  sensorId: event cause's category id
    //[IN]  channel: event's channel id
    //[IN]  diskId: event's disk id
    //[IN]  status: event status
    //[IN]  dateTime: event's generation time
    //[IN]  userHandle: user handle
    //
    //return:void
    //////////////////////////////////////////////////////////////////
    public delegate void OnEventParCallback(int eventId, int sensorId, int channel, int diskId, int status, string dateTime, long userHandle);

    //////////////////////////////////////////////////////////////////
    //description: system exception callback, when system exception occurred,the callback 
    //function will be called
    //
    //parameter: 
    //[IN]  pUserHandle: user handle
    //
    //return:void
    //////////////////////////////////////////////////////////////////
    public delegate void OnError(long pUserHandle);

    //////////////////////////////////////////////////////////////////
    //description: audio ready callback
    //
    //parameter: 
    //[IN]  userId: user id
    //[IN]  audioCh: audio handle, user can use it to set audio parameters
    //[IN]  audioLen: audio length
    //[IN]  pUserHandle: user handle
    //
    //return:void
    //////////////////////////////////////////////////////////////////
    public delegate void OnAudioReady(int userId, int audioCh, int audioLen, long pUserHandle);

    //////////////////////////////////////////////////////////////////
    //description: frame ready callback
    //
    //parameter: 
    //[IN]  userId: user id
    //[IN]  camId: camera handle,user can use it to set camera's'parameters or
    //             get real-time information
    //[IN]  width:video width
    //[IN]  height:video height
    //[IN]  pUserHandle: user handle
    //[IN]  size:RGB image data length
    //[IN]  codec: video codec identifier
    //
    //return: void
    //////////////////////////////////////////////////////////////////
    public delegate void OnFrameReady(int userId, int camId, int width, int height, long pUserHandle, int size, int codec);


    //////////////////////////////////////////////////////////////////
    //function: callback of recording's status changed
    //
    //[IN]  recType: the status of record, 0:no record, 1:record
    //[IN]  camId: camera handle,user can use it to set camera's'parameters or
    //             get real-time information
    //[IN]  userHandle: user handle
    //
    //return: void
    //////////////////////////////////////////////////////////////////
    public delegate void OnRecStatusChanged(int recType, int camId, long userHandle);


    //////////////////////////////////////////////////////////////////
    //functio: callback of alarm event's status change
    //
    //[IN]  status: the status of alarm, 0:off, 1:on
    //[IN]  camId: camera handle,user can use it to set camera's'parameters or
    //             get real-time information
    //[IN]  userHandle: user handle
    //
    //return: void
    //////////////////////////////////////////////////////////////////
    public delegate void OnRelayStatusChanged(int status, int camId, long userHandle);


    //////////////////////////////////////////////////////////////////
    //description: device discovery callback
    //
    //parameter: 
    //[IN]  deviceAddress: device ip address
    //[IN]  deviceNetAddress: device physical address
    //[IN]  pUserHandle: user handle
    //
    //return:void
    //////////////////////////////////////////////////////////////////
    public delegate void OnDeviceDiscoveryReady(string deviceAddress, string deviceNetAddress, long pUserHandle);

    //////////////////////////////////////////////////////////////////
    //description: log association callback
    //
    //parameter: 
    //[IN]  logType: log category
    //[IN]  outData: log detail
    //[IN]  endAck: whether the log is retrieved completely
    //[IN]  userHandle: user handle
    //
    //return:void
    //////////////////////////////////////////////////////////////////
    public delegate void OnRequestLogInfo(int logType, string outData, int endAck, long userHandle);

    //////////////////////////////////////////////////////////////////
    //description: playback log association callback
    //
    //parameter: 
    //[IN]  camId: camera handle
    //[IN]  recType: record type
    //[IN]  recPartition: record partition
    //[IN]  fileIndex: record file index
    //[IN]  startTime, startDate: record start
    //[IN]  stopTime, stopDate: record stop
    //[IN]  fileLocked: whether the record file is locked
    //[IN]  endAck: whether the log is retrieved completely
    //[IN]  userHandle: user handle
    //
    //return:void
    ////////////////////////////////////////////////////////////////////
    public delegate void OnRequestPlaybackLog(int camId, int recType, int recPartition, int fileIndex,
        string startTime, string startDate, string stopTime, string stopDate, int fileLocked, int endAck, long userHandle);

    //////////////////////////////////////////////////////////////////
    //description: system status change callback
    //
    //parameter: 
    //[IN]  pUserHandle: user handle
    //[IN]  camId: camera handle,user can use it to set camera's'parameters or
    //             get real-time information
    //
    //return: void
    //////////////////////////////////////////////////////////////////
    public delegate void OnSysStateChanged(long pUserHandle, int camId);
}
