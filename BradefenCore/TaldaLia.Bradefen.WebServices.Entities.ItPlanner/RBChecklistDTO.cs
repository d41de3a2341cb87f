namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class RBChecklistDTO
    {
        public int? CustomerI3D { get; set; }

        public int? I3D { get; set; }
    }
}
