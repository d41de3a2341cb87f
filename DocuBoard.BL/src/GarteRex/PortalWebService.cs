using System;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.GarteRex;
using DocuBoard.DataObjects.Entities;
using GarteRex.WebServices.Core.Connections;
using GarteRex.WebServices.Core.Entities;
using GarteRex.WebServices.Core.Messages;

namespace DocuBoard.BL.GarteRex
{
    /// <summary>
    /// Wraps the portal web service client, which is created by Initialize or, failing that, lazily
    /// by the first CallAsync.
    /// </summary>
    public class PortalWebService : IPortalWebService
    {
        private GarteRexWebService _portalWebService;

        private PortalWebserviceAuthentification _portalWebserviceAuthentification;

        /// <summary>
        /// The portal's address; the setting PortalWebserviceURL points it elsewhere.
        /// </summary>
        private static String _portalWebserviceURL => System.Configuration.ConfigurationManager.AppSettings["PortalWebserviceURL"] ?? "https://licenses.example/PortalLicenseService";

        private String applicationId => LicensingManager.GetPortalWebserviceApplicationId();

        /// <summary>
        /// Initialisiert den Webservice mit den angegebenen Daten
        /// </summary>
        /// <param name="portalWebserviceAuthentification">DTO mit den Logindaten für den Webservice</param>
        /// <returns>Result mit dem Ergebnis des Methodenaufrufs</returns>
        public Result Initialize(PortalWebserviceAuthentification portalWebserviceAuthentification)
        {
            _portalWebserviceAuthentification = portalWebserviceAuthentification;

            // A null argument is replaced by default authentication data, so the proxy check below
            // and a later lazy Initialize never see null.
            if (_portalWebserviceAuthentification == null)
            {
                _portalWebserviceAuthentification = new PortalWebserviceAuthentification();
            }

            ProxyInformation proxyInformation = null;

            // Without UseCustomProxy, proxyInformation stays null and the client is built with no
            // proxy settings.
            if (_portalWebserviceAuthentification.UseCustomProxy)
            {
                proxyInformation = new ProxyInformation()
                {
                    Password = _portalWebserviceAuthentification.ProxyPassword,
                    Port = _portalWebserviceAuthentification.ProxyPort,
                    ProxyAddress = _portalWebserviceAuthentification.ProxyAddress,
                    SkipProxyForLocalEnvironment = _portalWebserviceAuthentification.BypassProxyOnLocal,
                    Username = _portalWebserviceAuthentification.ProxyUsername
                };
            }

            // Errors while constructing the client are returned as an error Result rather than
            // thrown to the caller.
            try
            {
                _portalWebService = new GarteRexWebService(_portalWebserviceURL, proxyInformation, 10);
            }
            catch (Exception ex)
            {
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Ruft eine Websevice-Methode auf
        /// </summary>
        /// <typeparam name="T">Art des Response-Objekts (z.B. BoolResponse oder LimitResponse)</typeparam>
        /// <param name="executeMethod">Lambda-Ausdruck, in dem die gewünschte Methode aufgerufen wird</param>
        /// <returns>Ergebnis der Service-Methode</returns>
        public async Task<T> CallAsync<T>(Func<IGarteRexRestService, T> executeMethod) where T : Response, new()
        {
            // If Initialize was never called, the client is created here from the last stored
            // authentication data.
            if (_portalWebService == null)
            {
                Initialize(_portalWebserviceAuthentification);
            }

            var result = await _portalWebService.CallAsync(executeMethod);

            return result;
        }
    }
}
