namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer
{
    /// <summary>
    /// The object ids under which a customer's own custom category columns are kept.
    /// </summary>
    internal static class CustomerColumnKinds
    {
        public const string CustomCategories = "CustomCategories";
    }
}
