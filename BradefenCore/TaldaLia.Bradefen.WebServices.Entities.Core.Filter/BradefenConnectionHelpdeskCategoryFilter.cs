namespace TaldaLia.Bradefen.WebServices.Entities.Core.Filter
{
    public class BradefenConnectionHelpdeskCategoryFilter
    {
        public bool Enabled { get; set; }
    }
}
