namespace TaldaLia.Bradefen.WebServices.Entities.Woasi
{
    public class WoasiSettingsDTO
    {
        public bool IsActive { get; set; }

        public string Token { get; set; }

        public string Url { get; set; }

        public global::Bradefen.Interfaces.RMMMonitoring.Notification.WoasiVersion Version { get; set; }
    }
}
