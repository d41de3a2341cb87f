using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;

namespace TaldaLia.Bradefen.WebServices.RestRequests.Monitoring.Documentation
{
    public class SaveOrUpdateAssetManagementDocumentationDesignHeaderObjectsRequest
    {
        public List<DocumentationPagesHeaderStyleDTO> Object { get; set; }

        public string Ticket { get; set; }
    }
}
