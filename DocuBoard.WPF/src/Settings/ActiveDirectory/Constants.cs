namespace DocuBoard.WPF.Views.Settings.ActiveDirectory
{
    /// <summary>
    /// Search keywords of the Active Directory settings page.
    /// </summary>
    public static class Constants
    {
        public const string Active_Directory_Name = "Active Directory";
        public const string ActiveDirectorySettings = "Active Directory Settings";
        public const string Settings = "Settings";
        public const string Intune = "Intune";
    }
}
