namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateCategoryDTO : BaseDTO
    {
        public string CategoryGUID { get; set; }

        public object DelayUpdatePerDay { get; set; }

        public string Description { get; set; }

        public global::TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update.WindowsUpdateSeverity MsrcSeverity { get; set; }

        public string Name { get; set; }
    }
}
