namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class MailSubjectDTO
    {
        public string SubjectText { get; set; }
    }
}
