namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.PermanentRemoteConnection
{
    public class MandatoryDTO
    {
    }
}
