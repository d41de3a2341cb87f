namespace DocuBoard.WPF.Layout
{
    /// <summary>
    /// Layout keys of the Windows-update management views.
    /// </summary>
    public static class ConstLayoutSettings
    {
        public const string FailedHistoryView = "FailedHistoryView";
    }
}
