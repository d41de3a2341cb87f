using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.SpecialDeviceConfiguration
{
    /// <summary>
    /// One customer site in the special device configuration: its stored configuration and Azure credential.
    /// </summary>
    public class CustomerSiteSpecialDeviceConfigurationItem : PropertyChangedBase
    {
        public string CustomerSiteName { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public bool HasCredentials { get; set; }

        public bool HasSiteMaster { get; set; }

        public CustomerSiteSpecialDeviceConfigurationDTO CustomerSiteSpecialDeviceConfiguration { get; set; }

        public AzureSecretKeyCredentialDTO AzureSecretKeyCredential { get; set; }
    }
}
