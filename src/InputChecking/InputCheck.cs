namespace InputChecking
{
    /// <summary>
    /// Checks of what a user types into the setting forms before it is stored or sent.
    /// </summary>
    public static class InputCheck
    {
        /// <summary>
        /// Names are stored in the database and sent as name=value pairs, so ' and = are refused.
        /// </summary>
        public static bool IsValidString(string text)
        {
            return text != null && text.IndexOf('\'') < 0 && text.IndexOf('=') < 0;
        }

        /// <summary>
        /// A TCP port: a whole number from 1 to 65535.
        /// </summary>
        public static bool IsValidPort(string port)
        {
            int value;
            return int.TryParse(port, out value) && value >= 1 && value <= 65535;
        }
    }
}
