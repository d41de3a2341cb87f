namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work
{
    public class RBChecklistWorkstepDTO
    {
        public string Description { get; set; }

        public int DurationMinutes { get; set; }

        public bool? Finished { get; set; }

        public int I3D { get; set; }

        public bool IsTemplate { get; set; }

        public string Name { get; set; }

        public string Notice { get; set; }

        public int? OrderNumber { get; set; }

        public int? RessourceI3D { get; set; }

        public RBChecklistWorkplanDTO StepWorkplan { get; set; }

        public int? StepWorkplanI3D { get; set; }

        public int? WorkplanI3D { get; set; }

        public int? WorkstepTemplateI3D { get; set; }
    }
}
