namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure
{
    public class ClientSecretCredentialOptions
    {
        public object AuthorityHost { get; set; }
    }
}
