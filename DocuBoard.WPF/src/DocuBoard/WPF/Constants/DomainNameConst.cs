namespace DocuBoard.WPF.Constants
{
    /// <summary>
    /// Domain names the devices report.
    /// </summary>
    public static class DomainNameConst
    {
        /// <summary>
        /// The domain a device reports when it is in no domain, only in the workgroup.
        /// </summary>
        public const string ZenvirixDomain = "WORKGROUP";
    }
}
