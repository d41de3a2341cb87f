namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class SaveOrUpdatePasswordManagerCustomerCategoriesRequest
    {
        public object CategoryI3Ds { get; set; }

        public int CustomerI3D { get; set; }
    }
}
