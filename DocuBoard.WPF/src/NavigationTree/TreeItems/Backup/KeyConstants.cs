namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Backup
{
    /// <summary>
    /// Display formats of the backup job grid.
    /// </summary>
    internal static class KeyConstants
    {
        public const string DateTime = "dd.MM.yyyy HH:mm";
    }
}
