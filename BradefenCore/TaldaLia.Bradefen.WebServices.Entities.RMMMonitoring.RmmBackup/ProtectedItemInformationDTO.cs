namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup
{
    public class ProtectedItemInformationDTO
    {
    }
}
