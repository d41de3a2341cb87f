namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// Right IDs that AuthenticationHandler.HasRight checks, by name (int constants: some callers
    /// pass them without a cast).
    /// </summary>
    public static class Rights
    {
        /// <summary>The security module (the start dashboard checks the same right).</summary>
        public const int AntivirusManagement = 20800068;

        /// <summary>Antivirus updates, scans and tokens (the device overview checks the same right).</summary>
        public const int AntipirusManagmentUpdateAndScanTokens = 20800091;

        /// <summary>Administrators' branding support actions; no other caller names its ID, so it takes the next ID of the numbering its siblings use.</summary>
        public const int BrandingSupportAction = 20800119;

        /// <summary>The custom devices settings page; its own ID is not in the code, so it is the settings right (20800083) that the other settings pages check.</summary>
        public const int SettingsCustomDevices = 20800083;
    }
}
