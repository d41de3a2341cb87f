namespace TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk
{
    public class ExternalHelpdeskConfigurationFilter
    {
        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }
    }
}
