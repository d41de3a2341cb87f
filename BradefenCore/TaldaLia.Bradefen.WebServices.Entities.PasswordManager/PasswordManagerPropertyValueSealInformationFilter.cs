namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerPropertyValueSealInformationFilter
    {
        public int ItemI3D { get; set; }
    }
}
