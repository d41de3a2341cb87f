namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.LogicalDisk
{
    public class LogicalDiskCheckDTO
    {
    }
}
