namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// The settings of the connection to the web service: its address and credentials, the
    /// certificate to trust and the proxy to go through.
    /// </summary>
    public class ConnectionSettings
    {
        public string WebserviceUrl { get; set; }

        /// <summary>
        /// The base address of the real-time (remote connection) service: the web service's address
        /// with "/RealTime", as the device tree builds it.
        /// </summary>
        public string RealTimeBaseUrl => WebserviceUrl?.Trim() + "/RealTime";

        public string Username { get; set; }

        public string Password { get; set; }

        public bool WindowsAuthenification { get; set; }

        /// <summary>
        /// Set when the web service refused the login for these credentials.
        /// </summary>
        public bool InvalidUser { get; set; }

        public bool TrustCertificate { get; set; }

        public string CertificateHash { get; set; }

        public bool UseCustomProxy { get; set; }

        public string ProxyAddress { get; set; }

        public int ProxyPort { get; set; }

        public string ProxyUsername { get; set; }

        public string ProxyPassword { get; set; }

        public bool BypassProxyOnLocal { get; set; }

        /// <summary>
        /// The address tried when the web service cannot be reached under WebserviceUrl.
        /// </summary>
        public string WebserviceAlternativUrl { get; set; }

        /// <summary>
        /// The name the service configuration files give UseCustomProxy.
        /// </summary>
        public bool IsProxyEnable
        {
            get => UseCustomProxy;
            set => UseCustomProxy = value;
        }

        /// <summary>
        /// The name the service configuration files give ProxyAddress.
        /// </summary>
        public string ProxyAddressUrl
        {
            get => ProxyAddress;
            set => ProxyAddress = value;
        }
    }
}
