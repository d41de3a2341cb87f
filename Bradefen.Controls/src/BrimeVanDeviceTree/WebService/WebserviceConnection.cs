/*
 * Logs in to the web service with the credentials and address from a settings object and returns
 * the connected service wrapped in a success result. One service object lives in static fields
 * together with the address and credentials of its last successful login, so all instances of the
 * class share it. A new one is built only when none exists yet or any of those three values
 * differ. Login is tried as a user, then as a customer user; the resulting ticket is stored on
 * ConnectionInfo and used to read the current user's rights, which set two flags on the settings.
 */
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Administration.Connections;
using TaldaLia.Bradefen.WebServices.Connections;
using System;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;

namespace BrimeVanDeviceTree.WebService
{
    class WebserviceConnection
    {
        private const string _applicationId = "{00000000-0000-0000-0000-000000000000}";

        private static BradefenWebService _bradefenWebServiceInstance = null;

        private static string _instanceAddress = null;
        private static string _instanceUsername = null;
        private static string _instancePassword = null;
        /// <summary>
        /// Returns null when settings is null or any of its three connection strings is null or
        /// whitespace, and throws when both login kinds fail.
        /// </summary>
        public async Task<Result<BradefenWebService>> Create(WebserviceSettings settings)
        {
            if(settings is null || string.IsNullOrWhiteSpace(settings.Username) || string.IsNullOrWhiteSpace(settings.Password) || string.IsNullOrWhiteSpace(settings.WebServiceAddress))
            {
                return null;
            }

            if (_bradefenWebServiceInstance is null
                || settings.Username != _instanceUsername
                || settings.Password != _instancePassword
                || settings.WebServiceAddress != _instanceAddress)
            {
                _bradefenWebServiceInstance = new BradefenWebService(settings.WebServiceAddress);
                // Clearing the cached address until the login below succeeds means a failed login
                // makes the next call build a fresh service, since the validated address can never
                // equal null.
                _instanceAddress = null;
            }

            var request = GetLoginRequest(settings);
            var response = await _bradefenWebServiceInstance.CallAsync(f => f.Login(request));
            if(response.Status != StatusCode.OK)
            {
                // The same request object is reused, so only the login kind changes between the
                // two attempts.
                request.Data.LoginKind = WebLoginType.CustomerUser;
                var fallback = await _bradefenWebServiceInstance.CallAsync(f => f.Login(request));

                if(fallback.Status != StatusCode.OK)
                {
                    // The message carries the service's reply text from both attempts, one per
                    // line.
                    throw new Exception("Could not login as either a user or a customer:" 
                        + Environment.NewLine
                        + $"As user response: {response.Message}"
                        + Environment.NewLine
                        + $"As customer response: {fallback.Message}"
                        + Environment.NewLine);
                }
                else
                {
                    response = fallback;
                }
            }

            // The credentials are cached only after one of the logins succeeded.
            _instanceUsername = settings.Username;
            _instancePassword = settings.Password;
            _instanceAddress = settings.WebServiceAddress;

            // Login successful
            ConnectionInfo.Ticket = response.Result.FirstOrDefault();
            // The ticket is the first element of the login result, or the default value when the
            // result is empty.
            var AppAccessResponse = await _bradefenWebServiceInstance.CallAsync(f => f.GetRightsFromCurrentUser(new Request<int>{ Ticket = ConnectionInfo.Ticket }));
            // If the rights call fails, both flags keep whatever values they already had.
            if(AppAccessResponse.Status == StatusCode.OK)
            {
                // Each flag is true when any returned right has the matching I3D.
                settings.UserCanUseSupremo = AppAccessResponse.Result.Any(f => f.I3D == 20800059);
                settings.UserCanUseDirectNow = AppAccessResponse.Result.Any(f => f.I3D == 20800064);
            }

            return Result<BradefenWebService>.AsSuccess(_bradefenWebServiceInstance);
        }

        /// <summary>
        /// Always asks for a plain user login; Create switches the kind for its fallback attempt.
        /// </summary>
        private static Request<LoginRequest> GetLoginRequest(WebserviceSettings settings)
        {
            return new Request<LoginRequest>
            {
                Data = new LoginRequest
                {
                    Username = settings.Username,
                    Password = settings.Password,
                    Device = Environment.MachineName,
                    AppVersion = System.Reflection.Assembly.GetEntryAssembly() != null && System.Reflection.Assembly.GetEntryAssembly().GetName() != null && System.Reflection.Assembly.GetEntryAssembly().GetName().Version != null ? System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString() : string.Empty,
                    Application = _applicationId,
                    LoginKind = WebLoginType.User
                }
            };
        }
    }
}
