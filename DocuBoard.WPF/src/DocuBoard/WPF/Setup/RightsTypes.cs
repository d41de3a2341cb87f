namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// Right ID of the Active Directory settings page (AuthenticationHandler.HasRight). Its own ID is not in the
    /// code: it is the settings right (20800083) that the other settings pages check.
    /// </summary>
    public static class RightsTypes
    {
        public const int ActiveDirectoryManage = 20800083;
    }
}
