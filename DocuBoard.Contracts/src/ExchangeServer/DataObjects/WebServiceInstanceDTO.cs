using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace DocuBoard.Contracts.ExchangeServer.DataObjects
{
    /// <summary>
    /// Data Transfer Object for web service instance information
    /// </summary>
    [DataContract]
    public class WebServiceInstanceDTO : BaseDTO, ILocalInformation
    {
        /// <summary>
        /// Unique identifier for this instance
        /// </summary>
        [DataMember]
        public Guid InstanceId { get; set; }

        /// <summary>
        /// Name of the instance (user-defined, e.g., "Customer A", "Production", "Development")
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Whether this instance is currently active
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        /// When this instance was created
        /// </summary>
        [DataMember]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// When this instance was last used
        /// </summary>
        [DataMember]
        public DateTime LastUsedAt { get; set; }

        #region Authentication Properties (from BradefenAuthenticationDTO)

        /// <summary>
        /// Windows Auth Username
        /// </summary>
        [DataMember]
        public virtual string Username { get; set; }

        /// <summary>
        /// Windows Auth Password
        /// </summary>
        [DataMember]
        public virtual string Password { get; set; }

        ///<summary>
        /// Status determine if password for connection needs to be saved
        /// </summary>
        [DataMember]
        public bool SaveUserPassword { get; set; }

        /// <summary>
        /// Webservice URL
        /// </summary>
        [DataMember]
        public virtual string WebserviceURL { get; set; }

        /// <summary>
        /// Determins wether a Windows Auth is needed.
        /// </summary>
        [DataMember]
        public virtual bool WindowsAuthenification { get; set; }

        /// <summary>
        /// Indicates whether to trust certificate regardless
        /// </summary>
        [DataMember]
        public virtual bool TrustCertificate { get; set; }

        /// <summary>
        /// The SHA-256 hash of the used certificate
        /// </summary>
        [DataMember]
        public virtual string CertificateHash { get; set; }

        /// <summary>
        /// Status to define if this Connection is meant for a cumstomer with a limited access
        /// </summary>
        [DataMember]
        public bool IsCustomerLogin { get; set; }

        /// <summary>
        /// Customer number
        /// </summary>
        [DataMember]
        public int CustomerNumber { get; set; }

        /// <summary>
        /// Determins wether a custom proxy is used for the API-Connection
        /// </summary>
        [DataMember]
        public bool UseCustomProxy { get; set; }

        /// <summary>
        /// The Proxy Address
        /// </summary>
        [DataMember]
        public string ProxyAddress { get; set; }

        /// <summary>
        /// The Proxy Port
        /// </summary>
        [DataMember]
        public int ProxyPort { get; set; }

        /// <summary>
        /// The Proxy-Username
        /// </summary>
        [DataMember]
        public string ProxyUsername { get; set; }

        /// <summary>
        /// The Proxy-Password
        /// </summary>
        [DataMember]
        public string ProxyPassword { get; set; }

        /// <summary>
        /// Bypass the Proxy on local Addresses
        /// </summary>
        [DataMember]
        public bool BypassProxyOnLocal { get; set; }
        #endregion

        /// <summary>
        /// Every new instance gets a fresh id and local creation time; IsActive stays false until
        /// the collection activates it.
        /// </summary>
        public WebServiceInstanceDTO()
        {
            InstanceId = Guid.NewGuid();
            // DateTime.Now is local time, so the stored times depend on the machine's time zone.
            CreatedAt = DateTime.Now;
            LastUsedAt = DateTime.Now;
        }

        /// <summary>
        /// Creates an instance from a BradefenAuthenticationDTO
        /// </summary>
        public static WebServiceInstanceDTO FromBradefenAuthenticationDTO(BradefenAuthenticationDTO source, string name = "Standard")
        {
            // Builds a new, active instance with a new id; the source itself is not kept, only its
            // field values.
            var instance = new WebServiceInstanceDTO
            {
                InstanceId = Guid.NewGuid(),
                Name = name,
                IsActive = true,
                CreatedAt = DateTime.Now,
                LastUsedAt = DateTime.Now,

                // Copy authentication properties
                Username = source.Username,
                Password = source.Password,
                SaveUserPassword = source.SaveUserPassword,
                WebserviceURL = source.WebserviceURL,
                WindowsAuthenification = source.WindowsAuthenification,
                TrustCertificate = source.TrustCertificate,
                CertificateHash = source.CertificateHash,
                IsCustomerLogin = source.IsCustomerLogin,
                CustomerNumber = source.CustomerNumber,
                UseCustomProxy = source.UseCustomProxy,
                ProxyAddress = source.ProxyAddress,
                ProxyPort = source.ProxyPort,
                ProxyUsername = source.ProxyUsername,
                ProxyPassword = source.ProxyPassword,
                BypassProxyOnLocal = source.BypassProxyOnLocal
            };

            return instance;
        }

        /// <summary>
        /// Converts this instance to a BradefenAuthenticationDTO
        /// </summary>
        public BradefenAuthenticationDTO ToBradefenAuthenticationDTO()
        {
            // Reverse mapping; name, id, activity and times are dropped, so a round trip through
            // the authentication DTO loses them.
            return new BradefenAuthenticationDTO
            {
                Username = Username,
                Password = Password,
                SaveUserPassword = SaveUserPassword,
                WebserviceURL = WebserviceURL,
                WindowsAuthenification = WindowsAuthenification,
                TrustCertificate = TrustCertificate,
                CertificateHash = CertificateHash,
                IsCustomerLogin = IsCustomerLogin,
                CustomerNumber = CustomerNumber,
                UseCustomProxy = UseCustomProxy,
                ProxyAddress = ProxyAddress,
                ProxyPort = ProxyPort,
                ProxyUsername = ProxyUsername,
                ProxyPassword = ProxyPassword,
                BypassProxyOnLocal = BypassProxyOnLocal
            };
        }
    }
}
