namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateCategoryDTO
    {
        public string CategoryGUID { get; set; }

        public int DelayUpdateCategoriesPerDay { get; set; }

        public object MsrcSeverity { get; set; }

        public string Name { get; set; }
    }
}
