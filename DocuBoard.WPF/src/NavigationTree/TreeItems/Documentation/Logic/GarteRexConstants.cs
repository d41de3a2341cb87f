namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    /// <summary>
    /// Device class texts the documentation gives the portal's device list.
    /// </summary>
    internal static class GarteRexConstants
    {
        public const string ExchangeServer = "ExchangeServer";

        public const string CustomDevice = "CustomDevice";
    }
}
