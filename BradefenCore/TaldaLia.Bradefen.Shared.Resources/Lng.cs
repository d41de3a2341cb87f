namespace TaldaLia.Bradefen.Shared.Resources
{
    /// <summary>
    /// Shared texts of the Bradefen layer.
    /// </summary>
    public static class Lng
    {
        public static string Customer => "Kunde";

        public static string DataExplorerView_ButtonReport_Bericht => "Bericht";

        public static string LastInventory => "Letzte Inventarisierung";

        public static string Name => "Name";

        public static string TypeIIS => "IIS";
    }
}
