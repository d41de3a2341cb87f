namespace DocuBoard.WPF.Views.NavigationTree.TreeItems
{
    /// <summary>
    /// Texts of the DNS and DHCP tree items.
    /// </summary>
    internal sealed class ApplicationLocalizedStrings
    {
        public static ApplicationLocalizedStrings Instance { get; } = new ApplicationLocalizedStrings();

        public static string AgentsTitle => "DHCP";

        public string Name => "Name";
    }

    /// <summary>
    /// Field keys of the DNS zone grids.
    /// </summary>
    internal static class ResourceWrapperDTO
    {
        public const string NameColumnI3DName = "Name";
    }
}
