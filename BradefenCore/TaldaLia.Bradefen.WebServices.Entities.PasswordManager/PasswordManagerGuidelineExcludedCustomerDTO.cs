namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerGuidelineExcludedCustomerDTO
    {
        public int CustomerI3D { get; set; }

        public int I3D { get; set; }
    }
}
