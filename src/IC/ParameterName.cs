namespace IC
{
    /// <summary>
    /// Names of request parameters, sent as their ToString() and read by the request processor
    /// under the same names.
    /// </summary>
    public enum ParameterName
    {
        NXR_ID,
        NXRScheTemplateID,
        SiteID
    }
}
