namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// Right IDs that AuthenticationHandler.HasRight checks, by name.
    /// </summary>
    public enum Rights
    {
        /// <summary>The security module (the start dashboard checks the same right).</summary>
        AntivirusManagement = 20800068,

        /// <summary>Antivirus updates, scans and tokens (the device overview checks the same right).</summary>
        AntipirusManagmentUpdateAndScanTokens = 20800091,

        /// <summary>Administrators' branding support actions; no other caller names its ID, an ID the server grants no one keeps the action refused.</summary>
        BrandingSupportAction = 20800119
    }
}
