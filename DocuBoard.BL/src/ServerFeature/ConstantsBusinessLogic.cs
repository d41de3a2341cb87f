namespace DocuBoard.BL.ServerFeature
{
    /// <summary>
    /// WMI names, localization key and progress texts of the server-feature reader.
    /// </summary>
    public static class ConstantsBusinessLogic
    {
        public const string WmiNamespaceForServerFeatures = @"root\cimv2";
        public const string WqlQueryWin10ServerFeatures = "SELECT ID, ParentID, Name FROM Win32_ServerFeature";
        public const string WmiPropFeatureID = "ID";
        public const string WmiPropFeatureParentID = "ParentID";
        public const string WmiPropName = "Name";

        public const string LocalizationIdentifierForQueryCanceled = "ServerFeature.QueryCanceled";
        public const string LocalizationDefaultValueForQueryCanceled = "The query of the server features was cancelled.";

        public const string ProgressMessageStarting = "Starting: ";
        public const string ProgressMessageProcessing = "In work: ";
        public const string ProgressMessageFinished = ": finished";
        public const string ProgressMessageCheckingConnectionToServer = "Checking the connection to ";
        public const string ProgressMessageQueryingServerFeatures = "Querying the server features...";
    }
}
