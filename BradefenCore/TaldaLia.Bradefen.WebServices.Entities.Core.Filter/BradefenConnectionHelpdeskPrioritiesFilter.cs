namespace TaldaLia.Bradefen.WebServices.Entities.Core.Filter
{
    public class BradefenConnectionHelpdeskPrioritiesFilter
    {
        public bool Enabled { get; set; }
    }
}
