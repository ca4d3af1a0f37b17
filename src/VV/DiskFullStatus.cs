namespace VV
{
    /// <summary>
    /// The disk states a site reports in the slots of its disk event row, as the event
    /// suspension screen names them: NA is no state.
    /// </summary>
    public enum DiskFullStatus
    {
        NA = -1,
        DISK_USING_WARNING,
        DISK_FULL,
        DISK_NOT_FOUND,
        DISK_READ_WRITE_FAILURE
    }
}
