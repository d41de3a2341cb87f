namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The proxy through which the web service is called.
    /// </summary>
    public class ProxyInformation
    {
        public string ProxyAddress { get; set; }

        public int Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool SkipProxyForLocalEnvironment { get; set; }
    }
}
