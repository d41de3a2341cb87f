namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo
{
    public class BradefenConnectionHelpdeskTypeDTO : global::Bradefen.Data.WebServices.Administration.Employees.HelpdeskTypeDTO
    {
        public bool? IsDeactivated { get; set; }
    }
}
