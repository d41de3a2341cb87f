using System.Threading.Tasks;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.WPF
{
    public static class AuthenticationServiceExtensions
    {
        /// <summary>
        /// Signs in with the stored login record: its address, credentials, certificate and proxy
        /// become the connection settings.
        /// </summary>
        public static Task<Result<(WebLoginType LoginType, string TcpConnectionWebTicket)>> GetAuthenticationTicket(this IAuthenticationService authenticationService, BradefenAuthenticationDTO authentication)
            => authenticationService.GetAuthenticationTicket(new ConnectionSettings
            {
                WebserviceUrl = authentication.WebserviceURL, Username = authentication.Username, Password = authentication.Password,
                WindowsAuthenification = authentication.WindowsAuthenification, TrustCertificate = authentication.TrustCertificate,
                CertificateHash = authentication.CertificateHash, UseCustomProxy = authentication.UseCustomProxy, ProxyAddress = authentication.ProxyAddress,
                ProxyPort = authentication.ProxyPort, ProxyUsername = authentication.ProxyUsername, ProxyPassword = authentication.ProxyPassword,
                BypassProxyOnLocal = authentication.BypassProxyOnLocal
            });
    }
}
