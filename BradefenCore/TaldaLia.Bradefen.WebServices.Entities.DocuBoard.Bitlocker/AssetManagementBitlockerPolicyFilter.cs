using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerPolicyFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
