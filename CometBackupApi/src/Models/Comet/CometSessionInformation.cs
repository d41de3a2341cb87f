namespace CometBackupApi.Models.Comet
{
    /// <summary>
    /// What a session with the server is made of, so another service instance can use the same session.
    /// </summary>
    public class CometSessionInformation
    {
        public string ServerAddress { get; set; }

        public string Username { get; set; }

        public string SessionKey { get; set; }

        public SessionType SessionType { get; set; }
    }
}
