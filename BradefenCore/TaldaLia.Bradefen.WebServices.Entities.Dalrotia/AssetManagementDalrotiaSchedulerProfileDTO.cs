namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public class AssetManagementDalrotiaSchedulerProfileDTO
    {
        public object DaysOfTheWeek { get; set; }

        public string Description { get; set; }

        public object GuiMode { get; set; }

        public object IntervallMode { get; set; }

        public string ScanName { get; set; }

        public object ScanType { get; set; }
    }
}
