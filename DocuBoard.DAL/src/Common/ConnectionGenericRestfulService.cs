/*
 * Holds process-wide connection state for the Bradefen REST service: the current connection
 * settings and a lazily built client that is rebuilt after the settings change. Login helpers
 * obtain and validate tickets, retry with the InternalSystem login kind after a failed login, and
 * check the service version after a fresh login. When the client sees an invalid ticket it calls
 * back into ReloginAsync, which stores the new ticket in TicketManager. GetRequestBody then builds
 * later requests from that stored ticket. Settings must be assigned before logging in, because
 * several methods read them without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Login;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Exceptions;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Host.Enums;
using DocuBoard.Logging;

namespace DocuBoard.DAL.Common
{
    using Bradefen = global::Bradefen;
    public class ConnectionGenericRestfulService
    {
        /// <summary>
        /// Single shared instance, created on the first read of Instance.
        /// </summary>
        private static ConnectionGenericRestfulService _connectionGenericRestfulService;
        private ConnectionSettings connectionSettingsInstance;
        /// <summary>
        /// Cached client; it stays null until BradefenWebServiceInstance is first read and is reset
        /// whenever settings are assigned.
        /// </summary>
        private BradefenWebServiceWithAutoRelogin bradefenWebServiceInstance;

        /// <summary>
        /// Sent as the Application value in every login request built here.
        /// </summary>
        public const string applicationId = "{00000000-0000-0000-0000-000000000000}";


        private static readonly object Padlock = new object();
        /// <summary>
        /// Creates the instance lazily. The lock with a second null check keeps two threads from
        /// both constructing one, which would also register the certificate handler twice.
        /// </summary>
        public static ConnectionGenericRestfulService Instance
        {
            get
            {
                if (_connectionGenericRestfulService is not null)
                {
                    return _connectionGenericRestfulService;
                }

                if (_connectionGenericRestfulService is null)
                {
                    lock (Padlock)
                    {
                        if (_connectionGenericRestfulService is null)
                        {
                            _connectionGenericRestfulService = new ConnectionGenericRestfulService();
                        }
                    }
                }

                return _connectionGenericRestfulService;
            }
        }

        public ConnectionSettings ConnectionSettingsInstance
        {
            get
            {
                return connectionSettingsInstance;
            }

            set
            {
                // Changing settings drops the cached client, so the next BradefenWebServiceInstance
                // read rebuilds it from the new URL and proxy values.
                bradefenWebServiceInstance = null;
                connectionSettingsInstance = value;
            }
        }

        /// <summary>
        /// Builds the client from the current settings on first read and caches it. When settings
        /// are missing or the URL is blank it returns null without caching. If construction throws,
        /// the error is logged and null is returned, so the next read tries again.
        /// </summary>
        public BradefenWebServiceWithAutoRelogin BradefenWebServiceInstance
        {
            get
            {
                if (bradefenWebServiceInstance is null)
                {
                    if (ConnectionSettingsInstance != null && !string.IsNullOrWhiteSpace(ConnectionSettingsInstance.WebserviceUrl))
                    {
                        try
                        {
                            // With a custom proxy, all proxy fields from the settings are passed
                            // on; otherwise the base client gets no proxy information.
                            if (ConnectionSettingsInstance.UseCustomProxy)
                            {
                                var proxyInfo = new ProxyInformation()
                                {
                                    Password = ConnectionSettingsInstance.ProxyPassword,
                                    Port = ConnectionSettingsInstance.ProxyPort,
                                    ProxyAddress = ConnectionSettingsInstance.ProxyAddress,
                                    SkipProxyForLocalEnvironment = ConnectionSettingsInstance.BypassProxyOnLocal,
                                    Username = connectionSettingsInstance.ProxyUsername
                                };
                                // ReloginAsync becomes the client's re-login callback, so
                                // invalid-ticket recovery logs in with these settings.
                                bradefenWebServiceInstance = new BradefenWebServiceWithAutoRelogin(ConnectionSettingsInstance.WebserviceUrl, ReloginAsync, proxyInfo);
                            }
                            else
                            {
                                bradefenWebServiceInstance = new BradefenWebServiceWithAutoRelogin(ConnectionSettingsInstance.WebserviceUrl, ReloginAsync);
                            }
                        }
                        catch (Exception e)
                        {
                            DocuBoardLogging.DocuBoardDalLogger.Error("Error creating BradefenWebService instance", e);
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

                return bradefenWebServiceInstance;
            }
        }

        /// <summary>
        /// Returns a usable ticket and its login kind. An empty ticket goes straight to a fresh
        /// login, whose error or warning is returned. A ticket the service reports as valid is
        /// kept, with login kind Default. An invalid ticket is replaced by a fresh login, and a
        /// login error turns the whole result into an error.
        /// </summary>
        public async Task<Result<(WebLoginType loginType, string ticket)>> CheckIsValidTicketAsync(string ticket)
        {
            string message = string.Empty;
            string warningMessage = null;
            WebLoginType loginType = WebLoginType.Default;

            if (string.IsNullOrEmpty(ticket))
            {
                var resultGetTicket = await GetTicketAsync();
                if (resultGetTicket.IsError)
                {
                    return resultGetTicket;
                }

                warningMessage = resultGetTicket.Message;
                ticket = resultGetTicket.Data.ticket;
                loginType = resultGetTicket.Data.loginType;
            }
            else
            {
                Request request = new Request
                {
                    Ticket = ticket
                };

                var result = await BradefenWebServiceInstance.CallAsync(f => f.IsValidTicket(request));

                // Only the first value of the reply counts, and an empty reply yields false, which
                // is treated as an invalid ticket.
                if (result.Result.FirstOrDefault())
                {
                    Result<string>.AsSuccess(ticket);
                }
                else
                {
                    var resultGetTicket = await GetTicketAsync();
                    if (resultGetTicket.IsError)
                    {
                        message = resultGetTicket.Message;
                    }
                    else
                    {
                        ticket = resultGetTicket.Data.ticket;
                        loginType = resultGetTicket.Data.loginType;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(message))
            {
                return Result<(WebLoginType loginType, string ticket)>.AsError(message);
            }

            return Result<(WebLoginType loginType, string ticket)>.AsSuccess((loginType, ticket), warningMessage);
        }

        /// <summary>
        /// Logs in with the configured credentials and returns the ticket, the login kind that
        /// succeeded, and any warnings. It fails with "No user" when no username is set. Exceptions
        /// are logged and returned as an error result rather than thrown.
        /// </summary>
        private async Task<Result<(WebLoginType loginType, string ticket)>> GetTicketAsync()
        {
            string ticket = string.Empty;
            string warningMessage = string.Empty;

            if (ConnectionSettingsInstance.Username == null)
            {
                return Result<(WebLoginType loginType, string ticket)>.AsError("No user");
            }

            WebLoginType loginType;

            try
            {
                var request = GetLoginRequest();

                var response = await BradefenWebServiceInstance.CallAsync(f => f.Login(request));

                // A nonzero message code on the first reply is kept as a warning, and a newline is
                // appended to the reply's own message as well.
                if (response.MessageCode != 0)
                {
                    warningMessage = response.Message += "\n";
                }

                // A failed first login is repeated once with the same credentials but login kind
                // InternalSystem. If the repeat succeeds, its reply replaces the first one and the
                // earlier warning is dropped.
                if (response.Status != StatusCode.OK)
                {
                    request.Data = new LoginRequest()
                    {
                        Username = ConnectionSettingsInstance.Username,
                        Password = ConnectionSettingsInstance.Password,
                        Device = Environment.MachineName,
                        AppVersion = Assembly.GetEntryAssembly()?.GetName()
                            .Version != null
                            ? Assembly.GetEntryAssembly()!.GetName().Version.ToString()
                            : string.Empty,
                        Application = applicationId,
                        LoginKind = WebLoginType.InternalSystem
                    };
                    var retryResponse = await BradefenWebServiceInstance.CallAsync(f => f.Login(request));
                    if (retryResponse.Status == StatusCode.OK)
                    {
                        response = retryResponse;
                        warningMessage = string.Empty;
                    }
                    else
                    {
                        // The LoginFailed check reads the first reply's code. On a match the
                        // settings are flagged as an invalid user; otherwise both replies'
                        // messages are joined into the error.
                        if (response.MessageCode == Bradefen.Interfaces.BL.DefaultMessageCodes.LoginFailed)
                        {
                            ConnectionSettingsInstance.InvalidUser = true;
                            return Result<(WebLoginType loginType, string ticket)>.AsError("Login failed");
                        }
                        return Result<(WebLoginType loginType, string ticket)>.AsError(response.Message + "\n\n" + retryResponse.Message);
                    }
                }

                // Read from the request, so it is InternalSystem after a successful retry and the
                // configured kind otherwise.
                loginType = request.Data.LoginKind;

                // The ticket is the first entry of the login result, or null when the result is
                // empty.
                ticket = response.Result.FirstOrDefault();

                Request newRequest = new Request
                {
                    Ticket = ticket
                };

                // A version mismatch does not fail the login; its message is appended to the
                // warnings instead.
                var resultWebserviceCompatibility = await GetWebserviceCompatibility(newRequest);
                if (resultWebserviceCompatibility.IsError)
                {
                    warningMessage += resultWebserviceCompatibility.Message;
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardDalLogger.Error(ex.Message, ex);
                return Result<(WebLoginType loginType, string ticket)>.FromException(ex);
            }

            return Result<(WebLoginType loginType, string ticket)>.AsSuccess((loginType, ticket), warningMessage);
        }

        /// <summary>
        /// Returns the service's version string, or an empty string when the reply holds none; the
        /// result is a success whenever the call returns.
        /// </summary>
        public async Task<Result<string>> GetWebserviceVersion(Request request)
        {
            var result = await BradefenWebServiceInstance.CallAsync(f => f.GetWebserviceVersion(request));

            return Result<string>.AsSuccess(result.Result.FirstOrDefault() ?? "");
        }

        public async Task<Response<AgentUpdateManifestDTO>> GetAvailableAgentVersions(Request request)
        {
            return await BradefenWebServiceInstance.CallAsync(f => f.GetAvailableAgentVersions(request));
        }

        public async Task<Response<RMMAgentUpdateGroupDTO>> GetRMMAgentUpdateGroups(Request request)
        {
            return await BradefenWebServiceInstance.CallAsync(f => f.GetRMMAgentUpdateGroups(request));
        }

        /// <summary>
        /// Only the ticket of the passed request is reused; the groups are sent as the data of a
        /// new typed request.
        /// </summary>
        public async Task<Response<RMMAgentUpdateGroupDTO>> SaveOrUpdateRMMAgentUpdateGroups(List<SaveRMMAgentUpdateGroupRequest> updateGroupRequests, Request request)
        {
            var saveRequest = new Request<List<SaveRMMAgentUpdateGroupRequest>>
            {
                Ticket = request.Ticket,
                Data = updateGroupRequests
            };
            return await BradefenWebServiceInstance.CallAsync(f => f.SaveOrUpdateRMMAgentUpdateGroups(saveRequest));
        }

        /// <summary>
        /// Same wrapping as above: the passed request's ticket is reused and the group id is sent
        /// as the data.
        /// </summary>
        public async Task<Response> DeleteRMMAgentUpdateGroup(int updateGroupI3D, Request request)
        {
            var deleteRequest = new Request<int>
            {
                Ticket = request.Ticket,
                Data = updateGroupI3D
            };
            return await BradefenWebServiceInstance.CallAsync(f => f.DeleteRMMAgentUpdateGroup(deleteRequest));
        }

        /// <summary>
        /// Succeeds when the service reports no version. Otherwise the reported version must match
        /// the client version checked by WebServiceConnectionHelper.
        /// </summary>
        private async Task<Result> GetWebserviceCompatibility(Request request)
        {
            var resultWebserviceVersion = await GetWebserviceVersion(request);

            if (!String.IsNullOrWhiteSpace(resultWebserviceVersion.Data))
            {
                var resultWebserviceCompatibility = WebServiceConnectionHelper.CheckWebserviceVersionCompatibility(resultWebserviceVersion.Data);

                if (resultWebserviceCompatibility.IsError)
                {
                    return Result.AsError(resultWebserviceCompatibility.Message);
                }
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Returns false when no username is set, when the login fails, or on any exception, which
        /// is logged. On success the new ticket and login kind are written to TicketManager, so
        /// requests built afterwards by GetRequestBody carry them.
        /// </summary>
        private async Task<bool> ReloginAsync(BradefenWebService service)
        {
            try
            {
                if (ConnectionSettingsInstance?.Username == null)
                {
                    return false;
                }

                var req = GetLoginRequest();
                // Uses the client passed in, not BradefenWebServiceInstance, so the login goes
                // through the same client object that reported the invalid ticket.
                var resp = await service.CallAsync(f => f.Login(req)).ConfigureAwait(false);

                // The InternalSystem retry happens only when the login kind stored in
                // TicketManager is InternalSystem.
                if (resp.Status != StatusCode.OK && TicketManager.LoginKind == WebLoginType.InternalSystem)
                {
                    req.Data.LoginKind = WebLoginType.InternalSystem;
                    resp = await service.CallAsync(f => f.Login(req)).ConfigureAwait(false);
                }

                if (resp.Status != StatusCode.OK)
                {
                    return false;
                }

                TicketManager.Ticket = resp.Result.FirstOrDefault();
                TicketManager.LoginKind = req.Data.LoginKind;

                return true;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardDalLogger.Error("Auto-relogin failed", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a login request from the settings with no ticket set. The login kind is Windows
        /// when Windows authentication is enabled and Default otherwise. AppVersion is the entry
        /// assembly's version, or an empty string when none is available.
        /// </summary>
        private Request<LoginRequest> GetLoginRequest()
        {
            Request<LoginRequest> request = new Request<LoginRequest>
            {
                Data = new LoginRequest()
                {
                    Username = ConnectionSettingsInstance.Username,
                    Password = ConnectionSettingsInstance.Password,
                    Device = Environment.MachineName,
                    AppVersion = Assembly.GetEntryAssembly() != null && Assembly.GetEntryAssembly().GetName() != null && Assembly.GetEntryAssembly().GetName().Version != null ? Assembly.GetEntryAssembly().GetName().Version.ToString() : string.Empty,
                    Application = applicationId,
                    LoginKind = ConnectionSettingsInstance.WindowsAuthenification ? WebLoginType.Windows : WebLoginType.Default
                }
            };
            return request;
        }


        /// <summary>
        /// Built at call time, so it carries whatever ticket TicketManager holds at that moment,
        /// including one renewed by ReloginAsync.
        /// </summary>
        public static Request GetRequestBody()
        {
            return new Request()
            {
                Ticket = TicketManager.Ticket
            };
        }

        /// <summary>
        /// Same as above, with the given data attached.
        /// </summary>
        public static Request<T> GetRequestBody<T>(T data)
        {
            Request<T> request = new Request<T>
            {
                Data = data,
                Ticket = TicketManager.Ticket
            };

            return request;
        }

        /// <summary>
        /// Adds ValidateCertificate to the process-wide ServicePointManager callback; each
        /// construction adds another handler.
        /// </summary>
        public ConnectionGenericRestfulService()
        {
            ServicePointManager.ServerCertificateValidationCallback += ValidateCertificate;
        }

        /// <summary>
        /// Accepts certificates that have no policy errors. A certificate with errors is accepted
        /// only when TrustCertificate is set and its hash equals the stored CertificateHash,
        /// ignoring spaces and letter case: a stored "ab cd 01" matches a certificate hash
        /// "ABCD01". Any other certificate is rejected. If settings are unset when a certificate
        /// with errors arrives, this throws.
        /// </summary>
        private bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }

            if (ConnectionSettingsInstance.TrustCertificate && !String.IsNullOrWhiteSpace(ConnectionSettingsInstance.CertificateHash))
            {
                string certHash = certificate.GetCertHashString();
                string myHash = ConnectionSettingsInstance.CertificateHash.Replace(" ", string.Empty);
                return String.Equals(certHash, myHash, StringComparison.InvariantCultureIgnoreCase);
            }

            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
