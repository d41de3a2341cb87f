namespace BrimeVanDeviceTree.ContentControls.HardDrive
{
    /// <summary>
    /// Wraps one drive's view model as an entry of a drive list.
    /// </summary>
    public class DeviceHardDriveListItem
    {
        /// <summary>
        /// Get or sets the view model o the hard drive.
        /// </summary>
        public DeviceHardDriveViewModel ViewModel { get; set; }
    }
}
