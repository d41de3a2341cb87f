namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class CustomerAccessDataExportDTO
    {
    }
}
