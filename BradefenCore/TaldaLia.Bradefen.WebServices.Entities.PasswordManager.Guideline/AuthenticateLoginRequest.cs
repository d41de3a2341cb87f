using Bradefen.Interfaces.Administration.Connections;

namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class AuthenticateLoginRequest
    {
        public string Password { get; set; }

        public string UserName { get; set; }

        public WebLoginType WebLoginType { get; set; }
    }
}
