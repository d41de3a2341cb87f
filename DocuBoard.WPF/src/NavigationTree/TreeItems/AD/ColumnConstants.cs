namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    /// <summary>
    /// Field keys of the Active Directory contact grids.
    /// </summary>
    internal static class I3DConstants
    {
        public const string I3DColumnName = "I3D";
    }

    internal static class ObjectInfoKindConstants
    {
        public const string ColumnName = "ObjectKind";
    }

    internal static class ResourceNames
    {
        public const string ColumnName = "Name";
    }
}
