namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.Ixvivo
{
    public class MonIxvivoSettingsDTO
    {
        public bool IsActive { get; set; }

        public string Token { get; set; }

        public string Url { get; set; }
    }
}
