namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerCustomerCategoryDTO
    {
    }
}
