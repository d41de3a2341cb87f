namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo
{
    public class BradefenConnectionHelpdeskPrioritiesDTO
    {
        public int I3D { get; set; }
    }
}
