namespace IC
{
    /// <summary>
    /// The results that the info clients return or report instead of a message ID. Each is the
    /// GarraRex.ErrorCode value of the same meaning, so Helper.ParseErrorCode and
    /// ErrorCode.ParseErrorCodeToErrorMsg show it, and callers can test for a negative result.
    /// </summary>
    public enum ReturnCode
    {
        eUNKNOWN_ERROR = GarraRex.ErrorCode.UNKNOWN_ERROR,
        eINVALID_PARAMETER = GarraRex.ErrorCode.INVALID_INPUT,
        eUSER_NOT_LOGIN = GarraRex.ErrorCode.NOT_LOGGED_IN,
        eUSER_LOGGED_IN = GarraRex.ErrorCode.ALREADY_LOGGED_IN,
        // Connect called while the link is up.
        eSVC_HAS_BEEN_START = GarraRex.ErrorCode.ALREADY_CONNECTED,
        eCONNECT_SERVER_FAILED = GarraRex.ErrorCode.NOT_CONNECTED,
        // Reported by the server as error messages.
        eAUTHENTICATION_FAILED = GarraRex.ErrorCode.USER_LOGIN_FAILED,
        eCONNECT_TO_INMID_FAILED = GarraRex.ErrorCode.CANNOT_CONNECT_IS,
        eCONNECT_TO_OUTMID_FAILED = GarraRex.ErrorCode.CONNECTION_FAILED,
        // AddSite's checks.
        eSITE_WITHOUT_SITENAME = GarraRex.ErrorCode.ADD_SITE_SITE_NAME_EMPTY,
        eSITE_WITHOUT_IP = GarraRex.ErrorCode.ADD_SITE_IP_EMPTY,
        eSITE_WITHOUT_PASSWORD = GarraRex.ErrorCode.ADD_SITE_PASSWORD_EMPTY,
        eSITE_WITHOUT_SERIAL_NO = GarraRex.ErrorCode.ADD_SITE_SERIAL_NUM_EMPTY,
        eSITE_WITHOUT_CUSTOMER = GarraRex.ErrorCode.ADD_SITE_CUSTOMER_ID_EMPTY,
        // Dev_Type is the site's connection type (SiteDev_Type).
        eSITE_WITHOUT_DEVTYPE = GarraRex.ErrorCode.ADD_SITE_CONNETCTION_TYPE_UNKNOWN
    }

    /// <summary>
    /// VWInfoClient's results, and the server's errors it tells apart; they match ReturnCode's.
    /// </summary>
    public enum ErrorCode
    {
        SUCCESS = 0,
        UNKNOWN = GarraRex.ErrorCode.UNKNOWN_ERROR,
        REQ_INVALID_ARGUMENT = GarraRex.ErrorCode.INVALID_INPUT,
        REQ_NO_LOGIN = GarraRex.ErrorCode.NOT_LOGGED_IN,
        REQ_NO_CONNECT = GarraRex.ErrorCode.NOT_CONNECTED,
        REQ_ALREADY_CONNECTED = GarraRex.ErrorCode.ALREADY_CONNECTED,
        REQ_USER_ALREADY_LOGIN = GarraRex.ErrorCode.ALREADY_LOGGED_IN,
        SERVER_DOWN = GarraRex.ErrorCode.NOT_CONNECTED,
        RESP_LOGIN_FAIL = GarraRex.ErrorCode.USER_LOGIN_FAILED,
        RESP_LOGIN_USER_NOT_FOUND = GarraRex.ErrorCode.USER_LOGIN_FAILED,
        CONNECT_FAIL = GarraRex.ErrorCode.CONNECTION_FAILED,
        // RSInfoClient's names.
        ERR_NOERROR = 0,
        ERR_INVALIDPARAMETER = GarraRex.ErrorCode.INVALID_INPUT,
        ERR_ALREADYCONNECTED = GarraRex.ErrorCode.ALREADY_CONNECTED,
        ERR_SERVERDISCONNECTED = GarraRex.ErrorCode.NOT_CONNECTED
    }

    /// <summary>
    /// VWInfoClient's refusals before a request is sent.
    /// </summary>
    public enum ResultCode
    {
        NOT_LOGIN = GarraRex.ErrorCode.NOT_LOGGED_IN,
        PARAMETER_ERROR = GarraRex.ErrorCode.INVALID_INPUT
    }

    public enum ICResult
    {
        SUCCEEDED = 0,
        USER_NOT_AUTHENTICATED_ERROR = GarraRex.ErrorCode.NOT_LOGGED_IN,
        INVALID_ARGUMENTS_ERROR = GarraRex.ErrorCode.INVALID_INPUT
    }

    public enum CMD_RETURN_ERROR_CODE
    {
        MSG_NOT_ALLOW_TO_USER_ERROR = GarraRex.ErrorCode.NOT_LOGGED_IN,
        INPUT_ERROR = GarraRex.ErrorCode.INVALID_INPUT
    }

    /// <summary>
    /// SSInfoClient's refusal of a missing argument.
    /// </summary>
    public enum ErrorCodes
    {
        NullInfo = GarraRex.ErrorCode.INVALID_INPUT
    }

    /// <summary>
    /// VVInfoClient returns these as plain ints. CreateLocalDatabase returns NoError, 1.
    /// </summary>
    public static class VVInfoClientErrCode
    {
        public const int NoError = 1;
        public const int NotLogin = GarraRex.ErrorCode.NOT_LOGGED_IN;
        public const int InvalidRequest = GarraRex.ErrorCode.INVALID_INPUT;
    }
}
