using System.Collections.Generic;
using Bradefen.Data.WebServices.Mail.Templates;

namespace TaldaLia.Bradefen.WebServices.Entities.Mail.Templates
{
    public class SaveAllMailTemplatesRequest
    {
        public List<MailTemplateDTO> MailTemplates { get; set; }
    }
}
