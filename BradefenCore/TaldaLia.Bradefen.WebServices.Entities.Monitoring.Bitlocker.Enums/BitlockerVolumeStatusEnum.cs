namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Bitlocker.Enums
{
    public class BitlockerVolumeStatusEnum
    {
    }
}
