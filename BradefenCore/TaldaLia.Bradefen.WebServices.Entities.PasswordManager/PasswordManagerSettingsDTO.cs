namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerSettingsDTO
    {
        public int SecondsUntilNewAuthentificationPasswordManagerAccess { get; set; }
    }
}
