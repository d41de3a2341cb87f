namespace TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist
{
    public class BradefenChecklistFilter
    {
        public bool IsActive { get; set; }

        public bool IsTemplate { get; set; }

        public bool WithoutChecks { get; set; }

        public bool WithoutLogs { get; set; }
    }
}
