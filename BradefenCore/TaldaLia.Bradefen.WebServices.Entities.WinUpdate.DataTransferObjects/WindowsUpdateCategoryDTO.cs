namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateCategoryDTO
    {
        public string CategoryGUID { get; set; }

        public object DelayUpdatePerDay { get; set; }

        public string Description { get; set; }

        public object MsrcSeverity { get; set; }

        public string Name { get; set; }
    }
}
