using System.Collections.Generic;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class AntiVirusProductsRequest
    {
        public List<AssetManagementAntivirusProductDTO> Products { get; set; }
    }
}
