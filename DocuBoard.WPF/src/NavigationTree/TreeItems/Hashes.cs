namespace DocuBoard.WPF.Views.NavigationTree.TreeItems
{
    /// <summary>
    /// Field names of the device tree grids (properties of AssetManagementDeviceTreeInformationDTO).
    /// </summary>
    public static class Hashes
    {
        public const string ShortName = "ShortName";
        public const string OperatingSystem = "OperatingSystem";
        public const string LastUser = "LastUser";
        public const string SerialNumber = "SerialNumber";
        public const string RAM = "RAM";
        public const string Processor = "ProcessorName";
        public const string GraphicsCard = "GraphicsCardName";
        public const string LastContact = "LastContact";
        public const string IPAdress = "IPAddress";
        public const string Manufacturer = "Manufacturer";
        public const string Model = "ModelManufacturerName";
        public const string HardDisks = "DiskInfoText";
        public const string CustomerSite = "CustomerSite";
    }
}
