namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public enum WindowsUpdateTypes
    {
        Software,
        Driver
    }
}
