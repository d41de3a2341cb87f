using Bradefen.Interfaces.DocuBoard.Device;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateCategoryDTO
    {
        public string CategoryGUID { get; set; }

        public int DelayUpdateCategoriesPerDay { get; set; }

        public WindowsUpdatesMsrcSeverityEnum MsrcSeverity { get; set; }

        public string Name { get; set; }
    }
}
