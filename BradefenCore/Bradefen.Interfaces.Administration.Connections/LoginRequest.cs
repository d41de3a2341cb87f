namespace Bradefen.Interfaces.Administration.Connections
{
    /// <summary>
    /// The data of a login call: the credentials, the calling device and application, and the kind of login.
    /// </summary>
    public class LoginRequest
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string Device { get; set; }

        public string AppVersion { get; set; }

        public string Application { get; set; }

        public WebLoginType LoginKind { get; set; }
    }
}
