namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerPropertyValueSealInformationDTO
    {
        public int PropertyValueI3D { get; set; }

        public bool SealBreaker { get; set; }
    }
}
