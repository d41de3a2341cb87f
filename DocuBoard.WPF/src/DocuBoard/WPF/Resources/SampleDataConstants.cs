namespace DocuBoard.WPF.Resources
{
    /// <summary>
    /// The device classes that the inventories write for devices that are not Windows machines.
    /// </summary>
    public static class SampleDataConstants
    {
        public const string DeviceClassMac = "Mac";
        public const string DeviceClassLinux = "Linux";
        public const string DeviceClassIgel = "IGEL";
    }
}
