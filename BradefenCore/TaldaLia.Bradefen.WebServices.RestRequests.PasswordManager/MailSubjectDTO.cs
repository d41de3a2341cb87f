namespace TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager
{
    public class MailSubjectDTO
    {
        public string SubjectText { get; set; }
    }
}
