namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class DeleteAssetManagementDocumentationDesignSettingsTableObjectsByFilterRequest
    {
        public DocumentationPagesTableStyleFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
