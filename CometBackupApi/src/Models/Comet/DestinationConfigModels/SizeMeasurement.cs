namespace CometBackupApi.Models.Comet.DestinationConfigModels
{
    /// <summary>
    /// A measured size in bytes; MeasureCompleted is the Unix time of the measurement.
    /// </summary>
    public class SizeMeasurement
    {
        public long Size { get; set; }

        public long MeasureCompleted { get; set; }
    }
}
