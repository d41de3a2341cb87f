namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure.Filter
{
    public class AzureSecretKeyCredentialFilter
    {
        public int CustomerI3D { get; set; }
    }
}
