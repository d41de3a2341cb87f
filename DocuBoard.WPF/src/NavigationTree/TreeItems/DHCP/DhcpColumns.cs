namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP
{
    /// <summary>
    /// Field keys of the DHCP grids.
    /// </summary>
    internal static class Property
    {
        public const string SubnetName = "SubnetName";
        public const string Status = "Status";
        public const string SubnetMask = "SubnetMask";
        public const string MACAdresse = "MACAdresse";
        public const string Rolle = "Rolle";
        public const string AddressMAC = "AddressMAC";
        public const string Hardware = "Hardware";
        public const string Reserviert = "Reserviert";
        public const string StatusReserviert = "StatusReserviert";
        public const string Kommentar = "Kommentar";
    }

    /// <summary>
    /// Column headers of the DHCP reservation grid.
    /// </summary>
    internal static class Display
    {
        public const string MACAdresse = "MAC-Adresse";
        public const string Rolle = "Rolle";
        public const string Hardware = "Hardware";
        public const string Status = "Status";
    }
}
