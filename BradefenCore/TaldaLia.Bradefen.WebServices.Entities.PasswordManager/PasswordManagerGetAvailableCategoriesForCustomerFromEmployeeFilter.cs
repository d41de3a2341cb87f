namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerGetAvailableCategoriesForCustomerFromEmployeeFilter
    {
        public bool CurrentUser { get; set; }

        public int CustomerI3D { get; set; }
    }
}
