namespace DocuBoard.WPF.Layout
{
    /// <summary>
    /// Keys under which the layout manager stores the grid layouts of views.
    /// </summary>
    public static class ViewNames
    {
        public const string DashboardView = "AntiVirManagment.DashboardView";
    }
}
