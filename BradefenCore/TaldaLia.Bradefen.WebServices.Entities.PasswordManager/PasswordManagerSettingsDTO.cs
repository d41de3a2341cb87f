namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerSettingsDTO
    {
        public object SecondsUntilNewAuthentificationPasswordManagerAccess { get; set; }
    }
}
