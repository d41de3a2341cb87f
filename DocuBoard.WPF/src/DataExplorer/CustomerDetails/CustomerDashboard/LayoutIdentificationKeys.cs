namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    /// <summary>
    /// The keys the customer dashboard grids keep their layouts under.
    /// </summary>
    internal static class LayoutIdentificationKeys
    {
        public const string PatchDashboardPatchGrid = "PatchDashboardPatchGrid";

        public const string SoftwareDashboard = "SoftwareDashboard";
    }
}
