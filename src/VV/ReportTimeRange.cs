namespace VV
{
    /// <summary>
    /// The period a people-counting report table covers: the chosen one, the one before it and
    /// the one after it.
    /// </summary>
    public enum ReportTimeRange
    {
        Current,
        Last,
        Next
    }
}
