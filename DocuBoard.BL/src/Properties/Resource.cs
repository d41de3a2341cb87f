namespace DocuBoard.BL.Properties
{
    /// <summary>
    /// Texts of the Active Directory logon checks and searches.
    /// </summary>
    public static class Resource
    {
        public const string EnterDomainUserPassword = "Please enter the domain, the user and the password.";

        public const string AuthenticationFailedCredentials = "The authentication with the given credentials failed.";

        public const string AuthenticationFailedUsernamePassword = "The authentication failed.{0}Please check the user name and the password.";

        public const string DomainServerError = "The domain server cannot be reached.";

        public const string UnexpectedError = "An unexpected error occurred.";

        public const string PreparingSearch = "Preparing the search...";
    }

    /// <summary>
    /// Progress and error texts of the Active Directory readers.
    /// </summary>
    public static class Strings
    {
        public const string ActiveDirectoryService_FetchAllForeignSecurityPrincipalFromAd__Collecting_Foreign_Security_Principals = "Collecting foreign security principals...";
        public const string ActiveDirectoryService_FetchAllForeignSecurityPrincipalFromAd__Collecting_Users_in_Foreign_Security_Principals = "Collecting users in foreign security principals...";
        public const string ActiveDirectoryService_FetchAllForeignSecurityPrincipalFromAd_Error_collecting_foreign_security_principals = "Error collecting foreign security principals";
        public const string ActiveDirectoryService_FetchAllBuiltInDomainFromAd_Collecting_Built_In_Domain = "Collecting built-in domain...";
        public const string ActiveDirectoryService_FetchAllBuiltInDomainFromAd_Collecting_Builtin_Domains = "Collecting built-in domains...";
        public const string ActiveDirectoryService_FetchAllBuiltInDomainFromAd_Error_collecting_builtin_domain = "Error collecting built-in domain";
        public const string ActiveDirectoryService_FetchAllVolumeFromAd_Collecting_Volume = "Collecting volume...";
        public const string ActiveDirectoryService_FetchAllVolumeFromAd_Collecting_Volumes = "Collecting volumes...";
        public const string ActiveDirectoryService_FetchAllVolumeFromAd_Error_collecting_Volume = "Error collecting volume";
        public const string ActiveDirectoryService_Ping_FETHER____General_Error___ = "ERROR: General error: ";
        public const string ActiveDirectoryService_GetAdOrganisationalUnitByAdType_Error_getting_AD_organizational_unit = "Error getting the AD organizational unit";
    }
}
