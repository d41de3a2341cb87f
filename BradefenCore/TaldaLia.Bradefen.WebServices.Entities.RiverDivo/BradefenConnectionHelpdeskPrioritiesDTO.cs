namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo
{
    public class BradefenConnectionHelpdeskPrioritiesDTO : global::Bradefen.Data.WebServices.Administration.Employees.HelpdeskPrioritiesDTO
    {
        public bool? IsDeactivated { get; set; }
    }
}
