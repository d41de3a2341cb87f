namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.OrgUnits
{
    /// <summary>
    /// Field keys of the organisational unit's item grid.
    /// </summary>
    internal static class DynamicListViewColumnGenerator
    {
        public const string ColumnNameItemName = "Name";
        public const string ColumnNameItemDescription = "Description";
        public const string ColumnNameItemGuaranteeTill = "GuaranteeTill";
        public const string ColumnNameItemInventoryCrawlerVersion = "InventoryCrawlerVersion";
        public const string ColumnNameItemLastUpdated = "LastUpdated";
        public const string ColumnNameItemCreated = "Created";
    }
}
