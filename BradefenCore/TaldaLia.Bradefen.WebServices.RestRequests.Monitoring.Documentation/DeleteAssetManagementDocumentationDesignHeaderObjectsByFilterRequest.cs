using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;

namespace TaldaLia.Bradefen.WebServices.RestRequests.Monitoring.Documentation
{
    public class DeleteAssetManagementDocumentationDesignHeaderObjectsByFilterRequest
    {
        public DocumentationPagesHeaderStyleFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
