namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class GDataComponentType
    {
    }
}
