using GarraRex;

namespace IC
{
    /// <summary>
    /// The results that the info clients return or report instead of a message ID. Each is the
    /// GarraRex.ErrorCode value of the same meaning, so Helper.ParseErrorCode and
    /// ErrorCode.ParseErrorCodeToErrorMsg show it, and callers can test for a negative result.
    /// </summary>
    public enum ReturnCode
    {
        eUNKNOWN_ERROR = ErrorCode.UNKNOWN_ERROR,
        eINVALID_PARAMETER = ErrorCode.INVALID_INPUT,
        eUSER_NOT_LOGIN = ErrorCode.NOT_LOGGED_IN,
        eUSER_LOGGED_IN = ErrorCode.ALREADY_LOGGED_IN,
        // Connect called while the link is up.
        eSVC_HAS_BEEN_START = ErrorCode.ALREADY_CONNECTED,
        eCONNECT_SERVER_FAILED = ErrorCode.CONNECTION_FAILED,
        // Reported by the server as error messages.
        eAUTHENTICATION_FAILED = ErrorCode.USER_LOGIN_FAILED,
        eCONNECT_TO_INMID_FAILED = ErrorCode.CANNOT_CONNECT_IS,
        eCONNECT_TO_OUTMID_FAILED = ErrorCode.NOT_CONNECTED,
        // AddSite's checks.
        eSITE_WITHOUT_SITENAME = ErrorCode.ADD_SITE_SITE_NAME_EMPTY,
        eSITE_WITHOUT_IP = ErrorCode.ADD_SITE_IP_EMPTY,
        eSITE_WITHOUT_PASSWORD = ErrorCode.ADD_SITE_PASSWORD_EMPTY,
        eSITE_WITHOUT_SERIAL_NO = ErrorCode.ADD_SITE_SERIAL_NUM_EMPTY,
        eSITE_WITHOUT_CUSTOMER = ErrorCode.ADD_SITE_CUSTOMER_ID_EMPTY,
        // Dev_Type is the site's connection type (SiteDev_Type).
        eSITE_WITHOUT_DEVTYPE = ErrorCode.ADD_SITE_CONNETCTION_TYPE_UNKNOWN
    }

    /// <summary>
    /// VWInfoClient's refusals before a request is sent.
    /// </summary>
    public enum ResultCode
    {
        NOT_LOGIN = ErrorCode.NOT_LOGGED_IN,
        PARAMETER_ERROR = ErrorCode.INVALID_INPUT
    }

    public enum ICResult
    {
        SUCCEEDED = 0,
        USER_NOT_AUTHENTICATED_ERROR = ErrorCode.NOT_LOGGED_IN,
        INVALID_ARGUMENTS_ERROR = ErrorCode.INVALID_INPUT
    }

    public enum CMD_RETURN_ERROR_CODE
    {
        MSG_NOT_ALLOW_TO_USER_ERROR = ErrorCode.NOT_LOGGED_IN,
        INPUT_ERROR = ErrorCode.INVALID_INPUT
    }

    /// <summary>
    /// SSInfoClient's refusal of a missing argument.
    /// </summary>
    public enum ErrorCodes
    {
        NullInfo = ErrorCode.INVALID_INPUT
    }

    /// <summary>
    /// VVInfoClient returns these as plain ints. CreateLocalDatabase returns NoError, 1.
    /// </summary>
    public static class VVInfoClientErrCode
    {
        public const int NoError = 1;
        public const int NotLogin = ErrorCode.NOT_LOGGED_IN;
        public const int InvalidRequest = ErrorCode.INVALID_INPUT;
    }
}
