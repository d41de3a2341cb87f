namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo
{
    public class BradefenConnectionHelpdeskTypeFilter
    {
        public bool OnlyActive { get; set; }
    }
}
