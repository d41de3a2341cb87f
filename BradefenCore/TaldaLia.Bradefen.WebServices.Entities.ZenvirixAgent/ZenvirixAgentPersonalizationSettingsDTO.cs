namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    public class ZenvirixAgentPersonalizationSettingsDTO
    {
        public string CompanyColor { get; set; }

        public byte[] CompanyIcon { get; set; }

        public byte[] CompanyLogo { get; set; }

        public string CustomTextField { get; set; }

        public string RemoteMaintenanceButtontext { get; set; }

        public string RemoteMaintenanceDownloadlink { get; set; }

        public byte[] RemoteMaintenanceLogo { get; set; }

        public bool ShowMandantAdress { get; set; }

        public bool ShowNameAdvisor { get; set; }

        public bool ShowNameSales { get; set; }

        public bool ShowPhonenumberSales { get; set; }

        public bool ShowPhonenumberSupport { get; set; }

        public bool ShowPictureAdvisor { get; set; }

        public bool ShowPictureSales { get; set; }

        public string TitleBarCaption { get; set; }
    }
}
