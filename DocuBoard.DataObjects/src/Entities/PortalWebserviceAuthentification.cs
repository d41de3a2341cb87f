using System;
using System.Runtime.Serialization;

namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// The locally stored settings of the connection to the portal web service: the proxy to go
    /// through and the deployment options that are kept with them.
    /// </summary>
    [DataContract]
    public class PortalWebserviceAuthentification : ILocalInformation
    {
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string FtpsUsername { get; set; }

        [DataMember]
        public string FtpsPassword { get; set; }

        [DataMember]
        public bool UseCustomProxy { get; set; }

        [DataMember]
        public string ProxyAddress { get; set; }

        [DataMember]
        public int ProxyPort { get; set; }

        [DataMember]
        public string ProxyUsername { get; set; }

        [DataMember]
        public string ProxyPassword { get; set; }

        [DataMember]
        public bool BypassProxyOnLocal { get; set; }

        [DataMember]
        public int DeploymentInstallationTimeoutInMinutes { get; set; }

        [DataMember]
        public string LocalPaketCachePath { get; set; }

        [DataMember]
        public bool LocalPaketCacheIsApplicationDirectory { get; set; }

        /// <summary>
        /// The package cache folder: the application directory when that is chosen or no path is
        /// set, else the path set.
        /// </summary>
        public string GetLocalPaketCachePath()
        {
            return LocalPaketCacheIsApplicationDirectory || string.IsNullOrWhiteSpace(LocalPaketCachePath)
                ? AppDomain.CurrentDomain.BaseDirectory
                : LocalPaketCachePath;
        }
    }
}
