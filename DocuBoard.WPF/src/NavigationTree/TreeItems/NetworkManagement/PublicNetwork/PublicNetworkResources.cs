namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork
{
    /// <summary>
    /// Texts of the public network node's delete question.
    /// </summary>
    internal static class PublicNetworkResources
    {
        public const string AreYouSure = "Sind Sie sicher?";

        public const string DeletePublicNetwork = "Öffentliches Netzwerk löschen";
    }
}
