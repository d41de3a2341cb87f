namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public enum AntivirusStatus
    {
    }
}
