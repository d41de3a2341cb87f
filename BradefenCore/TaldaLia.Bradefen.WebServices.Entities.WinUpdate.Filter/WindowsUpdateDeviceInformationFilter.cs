namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateDeviceInformationFilter
    {
        public object UpdateIDs { get; set; }
    }
}
