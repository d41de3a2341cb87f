namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementSnmpArpSegmentMapDTO
    {
        public string SegmentMapName { get; set; }
    }
}
