namespace CometBackupApi.Models.Comet.DestinationConfigModels
{
    /// <summary>
    /// A vault of a user account; DestinationType holds a StorageType value.
    /// </summary>
    public class DestinationConfig : LocalDestinationLocation
    {
        public string Description { get; set; }

        public int DestinationType { get; set; }

        public int CreateTime { get; set; }

        public int ModifyTime { get; set; }

        public int EncryptionKeyEncryptionMethod { get; set; }

        public RetentionPolicy DefaultRetention { get; set; }

        public DestinationStatistics Statistics { get; set; }
    }
}
