using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;

namespace TaldaLia.Bradefen.WebServices.RestRequests.Monitoring.Documentation
{
    public class GetAssetManagementDocumentationDesignHeaderObjectsByFilterRequest
    {
        public DocumentationPagesHeaderStyleFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
