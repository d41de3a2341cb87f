namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementSnmpArpAppCacheDTO
    {
        public string AppCacheType { get; set; }

        public string IpAddress { get; set; }

        public bool IsActive { get; set; }

        public string MacAddress { get; set; }
    }
}
