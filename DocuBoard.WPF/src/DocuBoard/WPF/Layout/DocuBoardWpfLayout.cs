namespace DocuBoard.WPF.Layout
{
    /// <summary>
    /// Keys under which the layout manager stores grid layouts.
    /// </summary>
    public static class DocuBoardWpfLayout
    {
        public const string CustomerSiteDeviceOverviewLayout = "CustomerSiteDeviceOverviewLayout";
    }
}
