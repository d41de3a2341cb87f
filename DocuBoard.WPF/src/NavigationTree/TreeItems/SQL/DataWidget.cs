namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL
{
    /// <summary>
    /// Keys of the additional data the SQL backup widgets are given.
    /// </summary>
    internal static class DataWidget
    {
        internal static class BackupWidget
        {
            public const string AdditionalData_GreenForNDays = "GreenForNDays";
            public const string AdditionalData_OrangeForNDays = "OrangeForNDays";
        }
    }
}
