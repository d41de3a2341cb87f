namespace TaldaLia.Bradefen.WebServices.Entities.SQLSettingstool
{
    public class SysDatabasesDTO
    {
        public int CompatibilityLevel { get; set; }

        public bool IsAutoCreateStatsOn { get; set; }

        public bool IsAutoShrinkOn { get; set; }

        public bool IsAutoUpdateStatsOn { get; set; }

        public string RecoveryModelDesc { get; set; }
    }
}
