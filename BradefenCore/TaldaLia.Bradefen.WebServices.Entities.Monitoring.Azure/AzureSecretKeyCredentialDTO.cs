namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure
{
    public class AzureSecretKeyCredentialDTO
    {
        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }
        public string TenantID { get; set; }
        public string ClientID { get; set; }
        public string SecretValue { get; set; }
    }
}
