using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;

namespace TaldaLia.Bradefen.WebServices.RestRequests.Monitoring.DocumentationDesignSettings
{
    public class GetAssetManagementDocumentationDesignSettingsTableObjectsByFilterRequest
    {
        public DocumentationPagesTableStyleFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
