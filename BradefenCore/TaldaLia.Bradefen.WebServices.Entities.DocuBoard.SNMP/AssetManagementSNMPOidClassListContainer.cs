using System.Collections.Generic;
using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    public class AssetManagementSNMPOidClassListContainer
    {
        public List<AssetManagementSNMPOidClassDTO> Oids { get; set; }
    }
}
