namespace DocuBoard.WPF.Layout
{
    /// <summary>
    /// Layout key of the Windows-update list view.
    /// </summary>
    public static class LocalSettings
    {
        public const string WinUpdateListViewView = "WinUpdateListViewView";
    }
}
