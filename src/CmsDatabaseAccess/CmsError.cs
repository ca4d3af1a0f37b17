namespace CmsDatabaseAccess
{
    /// <summary>
    /// Errors that ICControl raises itself, as the number in OnError's text.
    /// </summary>
    public enum CmsError
    {
        // The server missed its replies to the cyclic check.
        CycleNoResponseError = GarraRex.ErrorCode.IS_NO_RESPONSE
    }
}
