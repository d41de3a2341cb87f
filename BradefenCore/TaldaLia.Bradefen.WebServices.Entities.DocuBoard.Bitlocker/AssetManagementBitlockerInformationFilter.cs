using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerInformationFilter
    {
        public List<int> CustomerI3Ds { get; set; }
    }
}
