namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class WindowsUpdateJobFilter
    {
        public int DeviceI3D { get; set; }

        public string UpdateGUID { get; set; }
    }
}
