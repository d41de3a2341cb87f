namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure.Filter
{
    public class AzureSecretKeyCredentialFilter
    {
        public System.Collections.Generic.List<int> CustomerI3D { get; set; }
    }
}
