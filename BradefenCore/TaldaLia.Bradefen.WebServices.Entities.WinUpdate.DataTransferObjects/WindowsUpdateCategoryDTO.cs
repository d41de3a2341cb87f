namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateCategoryDTO
    {
        public string CategoryGUID { get; set; }

        public object DelayUpdatePerDay { get; set; }

        public object Description { get; set; }

        public object MsrcSeverity { get; set; }

        public string Name { get; set; }
    }
}
