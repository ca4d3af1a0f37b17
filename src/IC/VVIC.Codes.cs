namespace IC
{
    public partial class VVIC
    {
        // The refusals VVInfoClient returns before a request is sent (GarraRex.ErrorCode values).
        public const int GOT_EMPTY_ID = GarraRex.ErrorCode.INVALID_INPUT;
        public const int IC_CURRENT_USER_NOT_LOGGED_IN = GarraRex.ErrorCode.NOT_LOGGED_IN;
    }
}
