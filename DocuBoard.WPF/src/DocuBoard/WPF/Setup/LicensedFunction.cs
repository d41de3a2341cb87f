namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// Right ID of the licensed monitoring system settings (AuthenticationHandler.HasRight). Its ID is not in the
    /// code and no other caller names it: an ID the server grants no one keeps the licensed function refused.
    /// </summary>
    public static class LicensedFunction
    {
        public const int nmGeneralConfigCustomization = 20800131;
    }
}
