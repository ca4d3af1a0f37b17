namespace IC
{
    /// <summary>
    /// Names of the tables in the data sets that the request processor returns.
    /// </summary>
    public static class ClassName
    {
        public const string ContactPerson = "ContactPerson";
    }
}
