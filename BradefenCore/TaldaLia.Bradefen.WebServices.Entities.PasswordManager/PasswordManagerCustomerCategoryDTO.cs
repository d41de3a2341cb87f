namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerCustomerCategoryDTO
    {
        public int CategoryI3D { get; set; }

        public int CustomerI3D { get; set; }
    }
}
