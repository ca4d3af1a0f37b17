namespace IC
{
    public partial class VSIC
    {
        /// <summary>
        /// VSInfoClient's results: a missing parameter, and the link to the server dropped (raised
        /// as an error whose text is the number).
        /// </summary>
        public enum ErrorCode
        {
            VSNPrm = GarraRex.ErrorCode.INVALID_INPUT,
            VSSocD = GarraRex.ErrorCode.NOT_CONNECTED
        }
    }
}
