namespace JavaRemoteSetting
{
    /// <summary>
    /// The kinds of connection to a site, numbered as the recorder SDK numbers its streaming
    /// profiles (TSUT.STREAM_LAN 0, STREAM_BROADBAND 1, STREAM_NARROWBAND 2).
    /// </summary>
    public class RemoteConnectionDialog
    {
        public enum CONN_TYPE { LAN = 0, BROADBAND = 1, NARROWBAND = 2 }
    }
}
