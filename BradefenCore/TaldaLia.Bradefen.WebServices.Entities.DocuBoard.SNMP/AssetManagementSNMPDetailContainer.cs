using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    public class AssetManagementSNMPDetailContainer
    {
        public AssetManagementSNMPDetailDTO AssetManagementSnmpDetail { get; set; }
    }
}
