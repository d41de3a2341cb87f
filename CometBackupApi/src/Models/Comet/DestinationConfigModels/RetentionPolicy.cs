using System.Collections.Generic;

namespace CometBackupApi.Models.Comet.DestinationConfigModels
{
    public class RetentionPolicy
    {
        public int Mode { get; set; }

        public List<RetentionRange> Ranges { get; set; }
    }
}
