namespace TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk
{
    public class ExternalHelpdeskConfigurationDTO
    {
        public bool AllowCloseHelpdesks { get; set; }

        public bool AllowHelpdeskCreation { get; set; }

        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public int I3D { get; set; }

        public bool TicketReleaseSystemEnabled { get; set; }
    }
}
