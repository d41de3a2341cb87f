namespace Bradefen.Interfaces.LogicalDevice
{
    /// <summary>
    /// A logical disk's drive type as WMI numbers it (Win32_LogicalDisk.DriveType).
    /// </summary>
    public enum LogicalDeviceDriveType
    {
        Unknown = 0,
        NoRootDirectory = 1,
        Removable = 2,
        LocalDisk = 3,
        NetworkDriver = 4,
        CDRom = 5,
        RamDisk = 6
    }
}
