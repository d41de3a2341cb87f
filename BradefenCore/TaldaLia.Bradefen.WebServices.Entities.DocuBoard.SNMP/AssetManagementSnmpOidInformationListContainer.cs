using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    public class AssetManagementSnmpOidInformationListContainer
    {
        public List<AssetManagementSNMPOidInformationDTO> OidInformationList { get; set; }
    }
}
