namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class EmployeeDTOFilter
    {
        public bool OnlyActive { get; set; }
    }
}
