namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work
{
    public class RBChecklistWorkplanDTO
    {
        public string Description { get; set; }

        public int DurationMinutes { get; set; }

        public bool HasWorksteps { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public global::System.Collections.Generic.List<RBChecklistWorkstepDTO> Worksteps { get; set; }
    }
}
