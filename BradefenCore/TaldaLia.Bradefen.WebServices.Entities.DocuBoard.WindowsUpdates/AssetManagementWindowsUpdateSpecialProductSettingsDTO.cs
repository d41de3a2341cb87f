using Bradefen.Interfaces.DocuBoard.Device;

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

        public WindowsUpdateSpecialProductSettingsEnum? ServerSettings { get; set; }

        public WindowsUpdateSpecialProductSettingsEnum? Settings { get; set; }

        public string TitleFilter { get; set; }

        public string TitleForSpecialProduct { get; set; }

        public string UpdateGUID { get; set; }

        public WindowsUpdateSpecialProductSettingsEnum? WorkstationSettings { get; set; }
    }
}
