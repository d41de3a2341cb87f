namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class CustomerSiteSpecialDeviceSNMPConfigurationsDTO
    {
        public string CommunityString { get; set; }

        public int I3D { get; set; }

        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public string IPRangeEnd { get; set; }

        public string IPRangeStart { get; set; }
    }
}
