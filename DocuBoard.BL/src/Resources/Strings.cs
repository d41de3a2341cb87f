namespace DocuBoard.Resources
{
    /// <summary>
    /// Names and texts of the antivirus activation and scan scheduling. Internal: the WPF part has its own Strings.
    /// The portal address and account values and the WMI namespace and class paths are not in the repository:
    /// they stay empty. Answer fields are matched lower-cased.
    /// </summary>
    internal static class Strings
    {
        // Not in the repository.
        public const string DalrotiaActivationUri = "";
        public const string DalrotiaActivationAuthorization = "";
        public const string DalrotiaActivationDomain = "";
        public const string DalrotiaActivationPartnerId = "";
        public const string DalrotiaActivationCustomerId = "";
        public const string DalrotiaGuardNameSpace = "";
        public const string DalrotiaSchedulerSetting = "";
        public const string DalrotiaSchedulerJobs = "";
        public const string FilenameIndex = "";

        public const string DalrotiaActivationContentType = "application/json";
        public const string DalrotiaActivationMethod = "POST";
        public const string DalrotiaActivationHeaderAuthorizationField = "Authorization";
        public const string DalrotiaActivationHeaderAuthorizationPrefix = "Basic ";

        public const string ServerDomain = "domain";
        public const string ServerPartnerId = "partnerid";
        public const string ServerCustomerId = "customerid";
        public const string ServerCode = "code";
        public const string ServerActivationEmail = "activationemail";
        public const string ServerKeyData = "keydata";
        public const string ServerStatus = "status";
        public const string ServerRuntime = "runtime";
        public const string ServerUsers = "users";
        public const string ServerProductId = "productid";
        public const string ServerProductName = "productname";
        public const string ServerActivatedUsers = "activatedusers";
        public const string ServerLicenseKey = "licensekey";
        public const string ServerMessage = "message";
        public const string ServerExpireDate = "expiredate";

        public const string ScanName = "ScanName";
        public const string ScanDescription = "ScanDescription";
        public const string DaysOfTheWeek = "DaysOfTheWeek";
        public const string IntervallMode = "IntervallMode";
        public const string ScanType = "ScanType";
        public const string SchedulerType = "SchedulerType";
        public const string GuiMode = "GuiMode";
        public const string UsePackage = "UsePackage";
        public const string ScanProfile = "ScanProfile";
        public const string DalrotiaNextStartTime = "NextStartTime";
        public const string DalrotiaStartTime = "StartTime";

        // WMI datetime: yyyymmddHHMMSS.mmmmmm followed by the signed UTC offset in minutes.
        public const string DalrotiaTimeFormat = "yyyyMMddHHmmss.ffffff";
        public const string DalrotiaTimeZoneFormat = "+000;-000";

        public const string DalrotiaWMIUnavailableInfo = "The antivirus WMI namespace is not available on this host.";
        public const string DalrotiaControlCenterNotFoundWarning = "The antivirus control center was not found on this host.";
        public const string BackslashString = "\\";
        public const string ZeroString = "0";
    }
}
