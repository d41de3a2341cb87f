namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware
{
    /// <summary>
    /// Field keys and headers of the RAID controller grids.
    /// </summary>
    public static class HardwareRaidControllerConstants
    {
        public const string ColumnNameActivityStatus = "ActivityStatus";
        public const string ColumnNameCaption = "Caption";
        public const string ColumnNameControllerName = "Controller";
        public const string ColumnNameDataRedundancy = "DataRedundancy";
        public const string ColumnNameDevicesCount = "DevicesCount";
        public const string ColumnNameSerialNumber = "SerialNumber";
    }

    /// <summary>
    /// Field keys and headers of the video controller grids.
    /// </summary>
    public static class HardwareVideoControllerConstants
    {
        public const string ColumnHeaderAddress = "Adresse";
        public const string ColumnNameAddress = "Address";
        public const string ColumnNameDescription = "Description";
        public const string ColumnNameDeviceId = "DeviceID";
    }

    /// <summary>
    /// Field keys and headers of the USB device grids.
    /// </summary>
    public static class HardwareUsbDeviceConstants
    {
        public const string ColumnNameCaption = "Caption";
        public const string ColumnNameDevicePnpId = "DevicePnpId";
        public const string ColumnNameStatus = "Status";
    }

    /// <summary>
    /// Display texts of the hardware nodes.
    /// </summary>
    public static class HardwareMonitoringConstants
    {
        public const string HardwareRaidController = "RAID-Controller";
    }
}
