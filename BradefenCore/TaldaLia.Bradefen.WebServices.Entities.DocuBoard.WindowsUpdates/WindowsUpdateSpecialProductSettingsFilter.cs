namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates
{
    public class WindowsUpdateSpecialProductSettingsFilter
    {
        public object I3Ds { get; set; }
    }
}
