namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    /// <summary>
    /// Active Directory object classes the OU tree picks its images by.
    /// </summary>
    internal static class Texts
    {
        public const string Organizational_Unit = "organizationalUnit";
        public const string Builtin_Domain = "builtinDomain";
        public const string Builtin = "builtin";
    }
}
