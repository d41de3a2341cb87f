namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementCheckConfigurationDTO
    {
        public int CheckID { get; set; }

        public byte CheckType { get; set; }

        public int DeviceId { get; set; }

        public int? IntervalInMinutes { get; set; }
    }
}
