namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo
{
    public class BradefenConnectionHelpdeskStatusDTO
    {
        public int I3D { get; set; }
    }
}
