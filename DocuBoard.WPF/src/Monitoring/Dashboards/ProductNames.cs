namespace DocuBoard.WPF.Views.Monitoring.Dashboards
{
    /// <summary>
    /// Product names the dashboards' right checks show when a right is missing.
    /// </summary>
    public static class ProductNames
    {
        public const string DirectNow = "DirectNow";

        public const string SupRemoConnector = "SupRemo Connector";
    }
}
