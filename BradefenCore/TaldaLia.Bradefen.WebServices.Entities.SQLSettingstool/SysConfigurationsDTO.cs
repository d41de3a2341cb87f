namespace TaldaLia.Bradefen.WebServices.Entities.SQLSettingstool
{
    public class SysConfigurationsDTO
    {
        public int CostThresholdForParallelism { get; set; }

        public int MaxDegreeOfParallelism { get; set; }

        public int MaxServerMemory { get; set; }
    }
}
