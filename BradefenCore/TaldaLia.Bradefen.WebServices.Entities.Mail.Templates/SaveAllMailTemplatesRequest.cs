namespace TaldaLia.Bradefen.WebServices.Entities.Mail.Templates
{
    public class SaveAllMailTemplatesRequest
    {
        public object MailTemplates { get; set; }
    }
}
