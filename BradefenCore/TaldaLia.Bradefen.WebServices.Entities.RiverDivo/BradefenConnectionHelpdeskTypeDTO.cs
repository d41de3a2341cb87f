namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo
{
    public class BradefenConnectionHelpdeskTypeDTO
    {
        public int I3D { get; set; }
    }
}
