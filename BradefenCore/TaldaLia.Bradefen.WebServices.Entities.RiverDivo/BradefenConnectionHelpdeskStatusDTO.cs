namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo
{
    public class BradefenConnectionHelpdeskStatusDTO : global::Bradefen.Data.WebServices.Administration.Employees.HelpdeskStatusDTO
    {
        public bool? IsDeactivated { get; set; }
    }
}
