namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates
{
    public class AssetManagementWindowsUpdateSpecialProductSettingsDTO
    {
        public string CategoryGUID { get; set; }

        public string Comment { get; set; }

        public int? CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public int? DeviceI3D { get; set; }

        public int I3D { get; set; }

        public string KBArticleGUID { get; set; }

        public bool? OptionalUpdates { get; set; }

        public object ServerSettings { get; set; }

        public object Settings { get; set; }

        public string TitleFilter { get; set; }

        public string TitleForSpecialProduct { get; set; }

        public string UpdateGUID { get; set; }

        public object WorkstationSettings { get; set; }
    }
}
