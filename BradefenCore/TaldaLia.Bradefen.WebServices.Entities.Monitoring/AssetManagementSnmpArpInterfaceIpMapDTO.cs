namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementSnmpArpInterfaceIpMapDTO
    {
        public string InterfaceIpMapName { get; set; }

        public bool IsActive { get; set; }
    }
}
