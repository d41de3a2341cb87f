namespace CometBackupApi.Models.Comet.DestinationConfigModels
{
    /// <summary>
    /// Values of DestinationConfig.DestinationType.
    /// </summary>
    public static class StorageType
    {
        /// <summary>
        /// A vault held by the backup server itself.
        /// </summary>
        public const int CenterStor = 1000;

        /// <summary>
        /// A vault on a local or network path of the device.
        /// </summary>
        public const int LocalCopy = 1002;
    }
}
