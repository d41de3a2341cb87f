namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class CustomerSiteSpecialDeviceConfigurationDTO
    {
        public int? CustomerSiteI3D { get; set; }
    }
}
