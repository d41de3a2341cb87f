using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    public class AssetManagementSNMPOidClassContainer
    {
        public AssetManagementSNMPOidClassDTO AssetManagementSnmpOidClass { get; set; }
    }
}
