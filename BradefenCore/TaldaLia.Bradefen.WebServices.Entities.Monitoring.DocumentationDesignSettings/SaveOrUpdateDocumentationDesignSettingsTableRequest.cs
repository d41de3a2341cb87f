using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class SaveOrUpdateDocumentationDesignSettingsTableRequest
    {
        public List<DocumentationPagesTableStyleDTO> Object { get; set; }

        public string Ticket { get; set; }
    }
}
