using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.RoleAndRights
{
    public class SaveOrUpdateDocumentationPagesStylesRequest
    {
        public DocumentationPagesStylesDTO Object { get; set; }

        public string Ticket { get; set; }
    }
}
