namespace CometBackupApi.Models.Comet.DestinationConfigModels
{
    public class DestinationStatistics
    {
        public SizeMeasurement ClientProvidedSize { get; set; }
    }
}
