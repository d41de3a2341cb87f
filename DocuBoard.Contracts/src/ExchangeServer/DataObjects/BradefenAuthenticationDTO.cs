/*
 * Carries login and connection settings for a web service: credentials, the service URL,
 * certificate trust and hash, a customer login mode and number, and proxy settings. Every property
 * is a data member, so the whole object is included whenever it is serialized.
 */
using System.Runtime.Serialization;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.Contracts.ExchangeServer.DataObjects
{
    [DataContract]
    public class BradefenAuthenticationDTO : BaseDTO, ILocalInformation
    {
        [DataMember]
        public virtual string Username { get; set; }

        [DataMember]
        public virtual string Password { get; set; }

        [DataMember]
        public bool SaveUserPassword { get; set; }

        [DataMember]
        public virtual string WebserviceURL { get; set; }

        [DataMember]
        public virtual bool WindowsAuthenification { get; set; }

        [DataMember]
        public virtual bool TrustCertificate { get; set; }

        [DataMember]
        public virtual string CertificateHash { get; set; }

        /// <summary>
        /// CustomerNumber is a plain int, so it reads 0 when never set.
        /// </summary>
        [DataMember]
        public bool IsCustomerLogin { get; set; }

        [DataMember]
        public int CustomerNumber { get; set; }

        [DataMember]
        public bool UseCustomProxy { get; set; }

        [DataMember]
        public string ProxyAddress { get; set; }

        /// <summary>
        /// ProxyPort is a plain int, so an unset port reads 0.
        /// </summary>
        [DataMember]
        public int ProxyPort { get; set; }

        [DataMember]
        public string ProxyUsername { get; set; }

        [DataMember]
        public string ProxyPassword { get; set; }

        [DataMember]
        public bool BypassProxyOnLocal { get; set; }
    }
}
