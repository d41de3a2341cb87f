namespace TaldaLia.Bradefen.WebServices.Core.WebClients
{
    public class BradefenConnectionHelpdeskPrioritiesFilter
    {
        public bool Enabled { get; set; }
    }
}
