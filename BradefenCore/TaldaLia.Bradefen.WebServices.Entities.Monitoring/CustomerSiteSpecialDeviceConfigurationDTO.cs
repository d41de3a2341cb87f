namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class CustomerSiteSpecialDeviceConfigurationDTO
    {
        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }
        public int I3D { get; set; }
        public string IpRange { get; set; }
        public string RootActiveDirectoryOU { get; set; }
    }
}
