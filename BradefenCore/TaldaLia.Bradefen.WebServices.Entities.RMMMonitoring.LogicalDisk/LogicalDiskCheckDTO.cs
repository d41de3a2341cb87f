namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.LogicalDisk
{
    public class LogicalDiskCheckDTO
    {
        public int LazyCount { get; set; }

        public int LazyPercentage { get; set; }
    }
}
