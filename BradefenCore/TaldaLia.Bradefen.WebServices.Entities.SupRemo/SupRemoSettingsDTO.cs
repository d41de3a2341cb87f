namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupRemoSettingsDTO
    {
        public bool AllowSetOwnPassword { get; set; }

        public bool RequestPermissionTerminalServer { get; set; }

        public bool RequestPermissionWorkstation { get; set; }

        public string SupRemoConnectorDownloadLink { get; set; }

        public string SupRemoDownloadLink { get; set; }
    }
}
