/*
 * Wraps an HTTP API at a given base address, plus a list of SignalR clients, behind typed async
 * calls and a small connection state machine. Initialize pings the API and initializes each
 * SignalR client in list order. It then marks the client Connected, optionally compares the server
 * version with the application version, and raises Connected. Most public calls check State first,
 * then hand a route, an HTTP verb and an optional body to the nested AgentApiClientCore. The core
 * serializes bodies to JSON, checks the status code and deserializes the answer. When a SignalR
 * connection closes, State drops back to Disconnected, and if automatic reconnect was requested a
 * background loop retries Initialize once a second until it succeeds.
 */
using Bradefen.Data.Lists;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using RMM.Agent.Shared.Exceptions;
using RMM.Agent.Shared.Events;
using RMM.Agent.Shared.Requests;
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using Bradefen.Data.WebServices.Administration.FileManagement;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.ExternalHelpdesk;
using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using Bradefen.Interfaces.ZenvirixAgent;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Data.WebServices.Administration.Login;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using Bradefen.Interfaces.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.Data.WebServices.Administration.Employees;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.BL;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.PermanentRemoteConnection;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using Bradefen.Data.WebServices.DocuBoard;
using RMM.Agent.Shared.Helper;
using Bradefen.Data.WebServices.EmployeeArea;
using TaldaLia.Bradefen.WebServices.Entities.WoasiIntegrationModule;
using System.Collections.Concurrent;
using TaldaLia.Bradefen.WebServices.Entities.Woasi;

namespace RMM.Agent.Shared
{
    /// <summary>
    /// Public members are thin route wrappers: connection bookkeeping lives in State, the four
    /// events, Initialize, TryConnect and ConnectionClosed, while all HTTP work goes through _core.
    /// </summary>
    public class AgentApiClient : IDisposable
    {
        /// <summary>
        /// Set to Connected inside Initialize once the ping and SignalR setup succeed, and to
        /// Disconnected whenever any SignalR client reports a closed connection; until then it
        /// holds the enum's default value.
        /// </summary>
        public AgentApiConnectionState State { get; private set; }

        /// <summary>
        /// Raised once per ConnectionClosed callback, so with several SignalR clients that each
        /// close, it can fire several times.
        /// </summary>
        public event EventHandler Disconnected;
        public event EventHandler Connected;
        /// <summary>
        /// Raised by the TryConnect loop after every failed Initialize attempt, so a long outage
        /// produces roughly one event per second.
        /// </summary>
        public event EventHandler ConnectionFailed;
        /// <summary>
        /// Raised at most once per Initialize run that gets past the already-connected check,
        /// before Connected, and only when an application version was supplied.
        /// </summary>
        public event EventHandler<AgentApiClientVersionMissmatchEventArgs> VersionMissmatch;

        /// <summary>
        /// Owns the HttpClient; Dispose releases it and sets this field to null.
        /// </summary>
        private AgentApiClientCore _core;

        /// <summary>
        /// The same list instance the caller passed in; Dispose clears it, so the caller's list is
        /// emptied as well.
        /// </summary>
        private IList<AgentApiSignalRClient> _signalRClients;

        /// <summary>
        /// Optional; when null, Initialize skips the version comparison entirely.
        /// </summary>
        private Version _applicationVersion;

        /// <summary>
        /// Read only in ConnectionClosed, to decide whether a closed connection starts TryConnect.
        /// </summary>
        private readonly bool _automaticReconnect;

        /// <summary>
        /// Does no network work, so State keeps its default until Initialize is awaited or
        /// TryConnect is started. Subscribing to each client's ConnectionClosed here is what ties
        /// this client's state to the SignalR connections.
        /// </summary>
        internal AgentApiClient(string baseAddress, IList<AgentApiSignalRClient> signalRClients, Version applicationVersion = null, bool automaticReconnect = false)
        {
            // The core forces the base address to plain HTTP; see its constructor.
            _core = new AgentApiClientCore(baseAddress);
            _signalRClients = signalRClients;
            _applicationVersion = applicationVersion;
            _automaticReconnect = automaticReconnect;

            foreach (AgentApiSignalRClient signalRClient in _signalRClients)
            {
                signalRClient.ConnectionClosed += ConnectionClosed;
            }
        }

        /// <summary>
        /// Any single SignalR client closing marks the whole client Disconnected, even if other
        /// clients are still open. Disconnected is raised before a reconnect starts, so handlers
        /// see the disconnected state first.
        /// </summary>
        private void ConnectionClosed(object sender, EventArgs e)
        {
            State = AgentApiConnectionState.Disconnected;
            Disconnected?.Invoke(this, EventArgs.Empty);

            // TryConnect returns at once and retries in the background, so this handler does not
            // block the SignalR client that raised the close.
            if (_automaticReconnect)
                TryConnect();
        }

        /// <summary>
        /// Returns immediately when already Connected, so repeated calls cost nothing. A failure in
        /// Ping or in any SignalR client reaches the caller with State unchanged and no event
        /// raised; TryConnect relies on that to retry.
        /// </summary>
        public async Task<AgentApiClient> Initialize()
        {
            if (State == AgentApiConnectionState.Connected)
                return this;

            // Ping skips ThrowIfNotInitialized, which is why it can run while State is still
            // Disconnected.
            await Ping();

            // Clients are initialized one after another in list order; if one throws, the earlier
            // ones stay initialized and the next Initialize call runs all of them again.
            foreach (AgentApiSignalRClient signalRClient in _signalRClients)
            {
                await signalRClient.Initialize();
            }

            // Must come before GetVersion, because GetVersion calls ThrowIfNotInitialized.
            State = AgentApiConnectionState.Connected;

            if (_applicationVersion != null)
            {
                Version agentVersion = await GetVersion();
                // Version's inequality compares all four components and treats missing ones as -1,
                // so a server reporting 1.2.0 against an application version of 1.2 counts as a
                // mismatch.
                if (agentVersion != _applicationVersion)
                    VersionMissmatch?.Invoke(this, new AgentApiClientVersionMissmatchEventArgs()
                    {
                        AgentVersion = agentVersion,
                        ApplicationVersion = _applicationVersion
                    });
            }

            // Raised whether or not VersionMissmatch fired just before. If GetVersion throws, the
            // exception reaches the caller after State has already become Connected, and Connected
            // is not raised.
            Connected?.Invoke(this, EventArgs.Empty);

            return this;
        }

        /// <summary>
        /// Starts a background loop and returns at once. The loop has no attempt limit and ends
        /// only when Initialize completes without throwing; each failure raises ConnectionFailed on
        /// a thread-pool thread and then waits one second.
        /// </summary>
        public void TryConnect()
        {
            Task.Run(async () =>
            {
                while (true)
                {
                    try
                    {
                        // When State is already Connected, Initialize returns immediately, so a
                        // loop started while connected ends after one pass.
                        await Initialize();
                        break;
                    }
                    catch (Exception)
                    {
                        ConnectionFailed?.Invoke(this, EventArgs.Empty);
                    }

                    await Task.Delay(TimeSpan.FromSeconds(1));
                }
            });
        }

        /// <summary>
        /// Only the Disconnected value is rejected; every other State value lets the call through.
        /// </summary>
        private void ThrowIfNotInitialized()
        {
            if (State == AgentApiConnectionState.Disconnected)
                throw new AgentApiNotConnectedException();
        }

        /// <summary>
        /// A second call finds both fields null and does nothing. Each handler is removed before
        /// its client is disposed, so a close raised during disposal no longer reaches
        /// ConnectionClosed and cannot start a reconnect. State and the events are left as they
        /// are.
        /// </summary>
        public void Dispose()
        {
            if (_core != null)
            {
                _core.Dispose();
                _core = null;
            }

            if (_signalRClients != null)
            {
                foreach (AgentApiSignalRClient signalRClient in _signalRClients)
                {
                    signalRClient.ConnectionClosed -= ConnectionClosed;
                    signalRClient.Dispose();
                }

                _signalRClients.Clear();
                _signalRClients = null;
            }
        }

        /// <summary>
        /// The body must be bare version text such as 1.2.3. Version.Parse runs outside the core's
        /// try block, so a malformed body surfaces as the parse exception itself rather than as an
        /// AgentApiException.
        /// </summary>
        public async Task<Version> GetVersion()
        {
            ThrowIfNotInitialized();

            string result = await _core.Send("Version", HttpMethod.Get).ConfigureAwait(false);

            return Version.Parse(result);
        }
        /// <summary>
        /// Has no state check, which lets Initialize use it as the first reachability probe. The
        /// raw body must equal Pong exactly; a JSON-quoted string would not match.
        /// </summary>
        public async Task Ping()
        {
            var reponse = await _core.Send("Ping", HttpMethod.Post).ConfigureAwait(false);
            if (reponse != "Pong")
                throw new Exception("WTF, who changed the PingController?!");
        }
        /// <summary>
        /// The core JSON-serializes the request object and checks only the status code; the
        /// response body is ignored.
        /// </summary>
        public async Task SendMessageBoxResult(SoftwareInstallationMessageBoxResultRequest request)
        {
            ThrowIfNotInitialized();

            await _core.Send("AgentUI", HttpMethod.Post, request);
        }

        /// <summary>
        /// A string body is serialized as JSON, so a message hi is sent as the quoted literal "hi",
        /// not as plain text.
        /// </summary>
        public async Task SendRestartRequest(string message)
        {
            ThrowIfNotInitialized();

            await _core.Send("AgentUI/Restart", HttpMethod.Post, message);
        }

        /// <summary>
        /// Bundles the message and the job id into one JSON object, unlike SendRestartRequest,
        /// which posts the bare message string.
        /// </summary>
        public async Task SendRestartWithJobRequest(string message,int jobI3D)
        {
            Requests.RebootRequest.RebootWithJobRequest request = new Requests.RebootRequest.RebootWithJobRequest
            {
                Message = message,
                JobI3D = jobI3D,
            };

            await _core.Send("AgentUI/RestartWithJob", HttpMethod.Post, request);
        }

        public async Task SendShutdownRequest(string message)
        {
            ThrowIfNotInitialized();

            await _core.Send("AgentUI/Shutdown", HttpMethod.Post, message);
        }

        /// <summary>
        /// Anonymous objects serialize with their property names, so the body is a JSON object with
        /// a single Token property.
        /// </summary>
        public async Task RequestPhyNetConnection(string token)
        {
            ThrowIfNotInitialized();
            await _core.Send("api/PhyNet/RequestPhyNetConnection", HttpMethod.Post, new { Token = token });
        }

        /// <summary>
        /// Same pattern as above: the server id travels as the ServerId property of a one-field
        /// JSON object.
        /// </summary>
        public async Task DisconnectPhyNetConnection(string serverId)
        {
            ThrowIfNotInitialized();

            await _core.Send("api/PhyNet/DisconnectPhyNetConnection", HttpMethod.Post, new { ServerId = serverId });
        }

        /// <summary>
        /// A GET without a body; the JSON answer is deserialized straight into the settings object.
        /// </summary>
        public async Task<ZenvirixAgentPersonalizationSettingsDTO> GetZenvirixAgentPersonalizationSettings()
        {
            ThrowIfNotInitialized();

            return await _core.Send<ZenvirixAgentPersonalizationSettingsDTO>("AgentUI/GetZenvirixAgentPersonalizationSettings", HttpMethod.Get);
        }
        /// <summary>
        /// If the customer has the licence for notify, then it will return true otherwise false
        /// </summary>
        /// <returns>bool</returns>
        public async Task<bool> GetHasLicenseForINotify()
        {
            ThrowIfNotInitialized();
            // The license answer is carried by the status code alone: any failure, including a
            // network error or a non-OK code, becomes false. The state check above sits outside
            // the try, so a disconnected client still throws instead of returning false.
            try
            {
                await _core.Send("AgentUI/HasSufficientLicenseForINotify", HttpMethod.Get);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public async Task<List<MandatoryDTO>> GetMandatoryData()
        {
            ThrowIfNotInitialized();
            return await _core.Send<List<MandatoryDTO>>("Mandator", HttpMethod.Get);
        }

        /// <summary>
        /// Reads the permanent token info from the API and returns only its customer id.
        /// </summary>
        public async Task<int> GetCustomerI3dByFromPermanentToken()
        {
            ThrowIfNotInitialized();
            var token = await _core.Send<PermanentLoginTokenInfoDTO>("Token", HttpMethod.Get);
            return token.CustomerI3D;
        }

        /// <summary>
        /// The int id is posted as a bare JSON number; for example, 42 becomes the body 42.
        /// </summary>
        public async Task<EmployeeDTO> GetEmployeeByI3D(int id)
        {
            ThrowIfNotInitialized();
            return await _core.Send<int, EmployeeDTO>("AgentOwnerInfo/GetEmployeeByI3D", HttpMethod.Post, id);
        }

        public async Task<CustomerDTO> GetCustomerByI3D(int i3d)
        {
            ThrowIfNotInitialized();
            return await _core.Send<int, CustomerDTO>("AgentOwnerInfo/GetCustomerByI3D", HttpMethod.Post, i3d);
        }

        public async Task<GlobalCustomerSettingsDTO> GetGlobalCustomerSettings()
        {
            ThrowIfNotInitialized();
            return await _core.Send<GlobalCustomerSettingsDTO>("GlobalBradefenSettings", HttpMethod.Get);
        }

        public async Task<Response<BradefenConnectionHelpdeskDTO>> CreateNotificationWithNotify(CreateNotificationWithNotifyRequest request)
        {
            ThrowIfNotInitialized();
            return await _core.Send<CreateNotificationWithNotifyRequest, Response<BradefenConnectionHelpdeskDTO>>("HelpdeskService/CreateNotificationWithNotify", HttpMethod.Post, request);
        }

        public async Task<DirectoryDTO> GetDirectoryReference(GetDirectoryReferenceRequest request)
        {
            ThrowIfNotInitialized();
            return await _core.Send<GetDirectoryReferenceRequest, DirectoryDTO>("HelpdeskService/GetDirectoryReference", HttpMethod.Post, request);
        }

        public async Task<DocumentDTO> AddDocumentToDirectory(AddDocumentToDirectoryRequest request)
        {
            ThrowIfNotInitialized();
            return await _core.Send<AddDocumentToDirectoryRequest, DocumentDTO>("HelpdeskService/AddDocumentToDirectory", HttpMethod.Post, request);
        }

        public async Task<List<NotifyCustomerInformationDTO>> GetNotifyMessagesForDevice(GetNotifyMessagesForDeviceRequest request)
        {
            ThrowIfNotInitialized();
            return await _core.Send<GetNotifyMessagesForDeviceRequest, List<NotifyCustomerInformationDTO>>("HelpdeskService/GetNotifyMessagesForDevice", HttpMethod.Post, request);
        }

        /// <summary>
        /// Send is typed to return a plain list, so the declared Result wrapper comes from an
        /// implicit conversion of that list.
        /// </summary>
        public async Task<Result<List<ExternalHelpdeskConfigurationDTO>>> GetExternalHelpdeskConfigurationByFilter(ExternalHelpdeskConfigurationFilter filter)
        {
            ThrowIfNotInitialized();
            return await _core.Send<ExternalHelpdeskConfigurationFilter, List<ExternalHelpdeskConfigurationDTO>>("ExternalHelpdeskConfigurations", HttpMethod.Post, filter);
        }

        /// <summary>
        /// Here the response body is deserialized directly as a Result, with no conversion step.
        /// </summary>
        public async Task<Result> DeleteNotifyMessage(DeleteNotifyRequestRequest request)
        {
            ThrowIfNotInitialized();
            return await _core.Send<DeleteNotifyRequestRequest, Result>("HelpdeskService/DeleteNotifyRequest", HttpMethod.Post, request);
        }

        public async Task<List<DocumentDTO>> GetDocumentsOverviewFromDirectory(int directoryI3D)
        {
            ThrowIfNotInitialized();
            return await _core.Send<int, List<DocumentDTO>>("HelpdeskService/GetDocumentsOverviewFromDirectory", HttpMethod.Post, directoryI3D);
        }

        /// <summary>
        /// Returns a list even for a single document id; the server's JSON array is deserialized as
        /// it is.
        /// </summary>
        public async Task<List<DocumentDTO>> GetDocument(int docI3D)
        {
            ThrowIfNotInitialized();
            return await _core.Send<int, List<DocumentDTO>>("HelpdeskService/GetDocument", HttpMethod.Post, docI3D);
        }

        public async Task<AssetManagementDeviceDTO> GetAssetManagementDeviceByIdentifier()
        {
            ThrowIfNotInitialized();
            return await _core.Send<AssetManagementDeviceDTO>("HelpdeskService/GetAssetManagementDeviceByIdentifier", HttpMethod.Get);
        }

        /// <summary>
        /// As with the helpdesk configuration call, the list returned by Send reaches the Result
        /// return type through an implicit conversion.
        /// </summary>
        public async Task<Result<List<RBChecklistVirtualObjectCategoryDTO>>> GetChecklistVirtualObjectCategoriesByFilter(RBChecklistVirtualObjectCategoryFilter filter)
        {
            ThrowIfNotInitialized();
            return await _core.Send<RBChecklistVirtualObjectCategoryFilter, List<RBChecklistVirtualObjectCategoryDTO>>("TicketPatterns/GetChecklistVirtualObjectCategoriesByFilter", HttpMethod.Post, filter);
        }

        public async Task<List<AssetManagementDeviceDTO>> GetAllAssetManagementDeviceByCustomer(int customerI3D)
        {
            ThrowIfNotInitialized();
            return await _core.Send<int, List<AssetManagementDeviceDTO>>("AssetManagement/GetAllAssetManagementDeviceByCustomer", HttpMethod.Post, customerI3D);
        }

        public async Task<List<AssetManagementSNMPDetailDTO>> GetAllAssetManagementSNMPDetailByCustomer(int customerI3D)
        {
            ThrowIfNotInitialized();
            return await _core.Send<int, List<AssetManagementSNMPDetailDTO>>("AssetManagement/GetAllAssetManagementSNMPDetailByCustomer", HttpMethod.Post, customerI3D);
        }

        public async Task<List<AssetManagementADUserDTO>> GetAllAssetManagementAdUserByCustomer(int customerI3D)
        {
            ThrowIfNotInitialized();
            return await _core.Send<int, List<AssetManagementADUserDTO>>("AssetManagement/GetAllAssetManagementADUserByCustomer", HttpMethod.Post, customerI3D);
        }

        public async Task<List<SupRemoInformationDTO>> GetSupRemoInformation(SupRemoInformationFilter filter)
        {
            ThrowIfNotInitialized();

            return await _core.Send<SupRemoInformationFilter, List<SupRemoInformationDTO>>("SupRemo/GetSupRemoInformation", HttpMethod.Post, filter);
        }

        /// <summary>
        /// The whole list goes out as one JSON array, and the server's answer comes back as a list
        /// of the same type.
        /// </summary>
        public async Task<List<SupRemoInformationDTO>> SaveOrUpdateSupRemoInformation(List<SupRemoInformationDTO> information)
        {
            ThrowIfNotInitialized();

            return await _core.Send<List<SupRemoInformationDTO>, List<SupRemoInformationDTO>>("SupRemo/SaveOrUpdateSupRemoInformation", HttpMethod.Post, information);
        }

        public async Task<AgentInterfaceConfigurationDTO> GetAgentInterfaceConfigurationDto(string sid)
        {
            ThrowIfNotInitialized();

            // The sid string is posted as a JSON string literal, not as a form field or query
            // value.
            return await _core.Send<string, AgentInterfaceConfigurationDTO>("AgentInterface/GetAgentInterfaceConfiguration", HttpMethod.Post, sid);
        }

        public async Task<Result<List<WebRightsDTO>>> GetBradefenWebRightsForCurrentWindowsUser(AgentSidValidationFilter request)
        {
            ThrowIfNotInitialized();
            // The filter is posted as JSON; the returned list becomes the Result wrapper through
            // an implicit conversion.
            return await _core.Send<AgentSidValidationFilter, List<WebRightsDTO>>("UserRightsController/GetBradefenWebRightsForCurrentWindowsUser", HttpMethod.Post, request);
        }

        public async Task<int> GetCurrentUsersI3D()
        {
            ThrowIfNotInitialized();
            // Reads the id by GET and deserializes the body as an int, so a non-numeric body
            // raises an AgentApiException.
            return await _core.Send<int>("HelpdeskNotifications/GetCurrentUsersI3D", HttpMethod.Get);
        }

        public async Task<EmployeePreviewDTO> GetEmployeePreviews(EmployeeFilter employeeFilterRequest)
        {
            ThrowIfNotInitialized();
            return await _core.Send<EmployeeFilter, EmployeePreviewDTO>("HelpdeskNotifications/GetEmployeePreviews", HttpMethod.Post, employeeFilterRequest);
        }

        public async Task<List<MonActivityFeedSaveRequestDTO>> SaveOrUpdateFeeds(MonActivityFeedSaveRequestDTO activityFeedRequest)
        {
            ThrowIfNotInitialized();
            return await _core.Send<MonActivityFeedSaveRequestDTO, List<MonActivityFeedSaveRequestDTO>>("ActivityFeed/SaveOrUpdateFeeds", HttpMethod.Post, activityFeedRequest);
        }

        /// <summary>
        /// Same name as the overload above but a different route; the bare message string is posted
        /// as a JSON string literal.
        /// </summary>
        public async Task<List<MonActivityFeedSaveRequestDTO>> SaveOrUpdateFeeds(string message)
        {
            ThrowIfNotInitialized();
            return await _core.Send<string, List<MonActivityFeedSaveRequestDTO>>("ActivityFeed/SaveOrUpdateFeedsMessage", HttpMethod.Post, message);
        }

        public async Task<List<AgentShortcutDTO>> GetDeviceShortcuts()
        {
            ThrowIfNotInitialized();

            // Uses POST without a body, unlike the other list reads here, which use GET.
            return await _core.Send<List<AgentShortcutDTO>>("AgentShortcuts/GetDeviceShortcuts", HttpMethod.Post);
        }

        public async Task SendStartInventory()
        {
            ThrowIfNotInitialized();

            // POST without a body; only the status code decides success.
            await _core.Send("AgentUI/Inventory", HttpMethod.Post);
        }

        public async Task SendStartWinUpdateProcess()
        {
            ThrowIfNotInitialized();

            await _core.Send("AgentUI/WinUpdate", HttpMethod.Post);
        }

        public async Task SendUIOpenState(bool closed)
        {
            ThrowIfNotInitialized();
            // The flag is wrapped in a request object, so the body carries an IsClosed property
            // rather than a bare boolean.
            await _core.Send("AgentUI/SetAgentUIOpenState", HttpMethod.Post, new SetAgentUIOpenStateRequest { IsClosed = closed });
        }

        public async Task<IList<JobsWithNameRequest>> GetAllJobs()
        {
            ThrowIfNotInitialized();

            return await _core.Send<IList<JobsWithNameRequest>>("Jobs", HttpMethod.Get);
        }

        public async Task<IList<PatchManagementDeployableJobInstallationHistoryDTO>> GetJobDeploymentHistory()
        {
            ThrowIfNotInitialized();

            return await _core.Send<IList<PatchManagementDeployableJobInstallationHistoryDTO>>("Deployment/JobDeploymentHistory", HttpMethod.Get);
        }

        public async Task<PagingList<DeployableJobInstallationHistoryDTO>> GetDeployableJobInstallationHistoryPaging(DeployableJobInstallationHistoryPagingRequest request)
        {
            ThrowIfNotInitialized();

            // The paged variant: the request object is posted and the answer is deserialized as a
            // PagingList.
            return await _core.Send<DeployableJobInstallationHistoryPagingRequest, PagingList<DeployableJobInstallationHistoryDTO>>("Deployment/JobDeploymentHistoryPaging", HttpMethod.Post, request);
        }

        public async Task<IList<DeploymentInstallationHistoryDTO>> GetDeploymentInstallationHistory()
        {
            ThrowIfNotInitialized();

            return await _core.Send<IList<DeploymentInstallationHistoryDTO>>("Deployment/DeploymentInstallationHistory", HttpMethod.Get);
        }

        public async Task<IList<DeployablePackageDTO>> GetPackages()
        {
            ThrowIfNotInitialized();

            return await _core.Send<IList<DeployablePackageDTO>>("Deployment", HttpMethod.Get);
        }

        public async Task<IList<DeployableJobWithPackageInformationRequest>> GetKiosk()
        {
            ThrowIfNotInitialized();

            return await _core.Send<IList<DeployableJobWithPackageInformationRequest>>("Deployment/Kiosk", HttpMethod.Get);
        }

        public async Task<string> DownloadVersion(DeployablePackageVersionDTO version)
        {
            ThrowIfNotInitialized();
            // Resolves to the core overload that takes a body and returns raw text, so the caller
            // gets the response body unparsed.
            return await _core.Send<DeployablePackageVersionDTO>("Deployment/DownloadVersion", HttpMethod.Post, version);
        }

        public async Task InstallVersion(SoftwareKioskInstallationRequest request)
        {
            ThrowIfNotInitialized();

            // Only the status code is checked; any response body is discarded.
            await _core.Send("Deployment/InstallVersion", HttpMethod.Post, request);
        }

        public async Task UninstallVersion(SoftwareKioskUninstallationRequest request)
        {
            ThrowIfNotInitialized();

            await _core.Send("Deployment/UninstallVersion", HttpMethod.Post, request);
        }

        public async Task<IList<WindowsUpdateHistoryDTO>> GetWindowsUpdateHistory()
        {
            ThrowIfNotInitialized();

            return await _core.Send<IList<WindowsUpdateHistoryDTO>>("WindowsUpdate/History", HttpMethod.Get);
        }

        public async Task<AssetManagementWindowsUpdateDevicePolicyDTO> GetWindowsDevicePolicy()
        {
            ThrowIfNotInitialized();

            return await _core.Send<AssetManagementWindowsUpdateDevicePolicyDTO>("WindowsUpdate/Policy", HttpMethod.Get);
        }

        public async Task<(string, string)> GetGDataUser()
        {
            ThrowIfNotInitialized();
            // Newtonsoft maps a value tuple to Item1 and Item2 properties, so the returned JSON
            // must use those names; tuple element names do not exist at runtime.
            return await _core.Send<(string, string)>("GData/GetCredentials", HttpMethod.Get).ConfigureAwait(false);
        }

        public async Task<WoasiSettingsDTO> GetWoasiSettings()
        {
            ThrowIfNotInitialized();
            // POST without a body, whose JSON answer is deserialized into the settings object.
            return await _core.Send<WoasiSettingsDTO>("Woasi/GetWoasiSettings", HttpMethod.Post);
        }

        /// <summary>
        /// Owns one HttpClient and turns routes into requests. Each Send overload wraps its
        /// failures in AgentApiException carrying the route, so callers see that exception type for
        /// HTTP and JSON errors.
        /// </summary>
        private class AgentApiClientCore : IDisposable
        {
            private HttpClient _client;

            public AgentApiClientCore(string baseAddress)
            {
                var urlBuilder = new UriBuilder(baseAddress)
                {
                    Scheme = Uri.UriSchemeHttp
                };

                // The ten-minute timeout applies to every request sent through this client,
                // including DownloadVersion.
                _client = new HttpClient()
                {
                    BaseAddress = urlBuilder.Uri,
                    Timeout = TimeSpan.FromMinutes(10)
                };
            }

            public void Dispose()
            {
                if (_client != null)
                {
                    _client.Dispose();
                    _client = null;
                }
            }

            /// <summary>
            /// Requires an exact status match, so with the default OK, a 204 No Content counts as a
            /// failure. On a mismatch the body is not read, and only the status text appears in the
            /// inner exception.
            /// </summary>
            public async Task<string> Send(string url, HttpMethod method, HttpStatusCode expectedCode = HttpStatusCode.OK)
            {
                try
                {
                    var response = await _client.SendAsync(GenerateRequest(url, method)).ConfigureAwait(false);
                    if (response.StatusCode != expectedCode)
                        throw new Exception($"Status code '{response.StatusCode}' does not match expected status code '{expectedCode}'");

                    return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    throw new AgentApiException(url, e);
                }
            }

            /// <summary>
            /// On a status mismatch the body is read and, when not blank, becomes the inner
            /// exception's message; a blank body falls back to the status text. On success the raw
            /// body text is returned without deserialization.
            /// </summary>
            public async Task<string> Send<T>(string url, HttpMethod method, T content, HttpStatusCode expectedCode = HttpStatusCode.OK)
            {
                try
                {
                    var response = await _client.SendAsync(GenerateRequest(url, method, content)).ConfigureAwait(false);
                    if (response.StatusCode != expectedCode)
                    {
                        var errorMessage = await response.Content.ReadAsStringAsync();
                        if (string.IsNullOrWhiteSpace(errorMessage))
                            throw new Exception($"Status code '{response.StatusCode}' does not match expected status code '{expectedCode}'");
                        throw new Exception(errorMessage);
                    }

                    return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    throw new AgentApiException(url, e);
                }
            }


            /// <summary>
            /// Builds on the body-less Send above, which already wraps transport and status
            /// failures in AgentApiException; those arrive here wrapped a second time, while JSON
            /// errors are wrapped once.
            /// </summary>
            public async Task<T> Send<T>(string url, HttpMethod method, HttpStatusCode expectedCode = HttpStatusCode.OK)
            {
                try
                {
                    var responseContent = await Send(url, method, expectedCode);
                    return JsonConvert.DeserializeObject<T>(responseContent);
                }
                catch (Exception e)
                {
                    throw new AgentApiException(url, e);
                }
            }

            /// <summary>
            /// Unlike the other overloads, success here means any 2xx status, so 201 or 204 passes.
            /// The body is read before the status check so that an error response's text can become
            /// the exception message.
            /// </summary>
            public async Task<TResponse> Send<TRequest, TResponse>(string url, HttpMethod method, TRequest request, HttpStatusCode expectedCode = HttpStatusCode.OK)
            {
                try
                {
                    var response = await _client.SendAsync(GenerateRequest(url, method, request)).ConfigureAwait(false);

                    string responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        return JsonConvert.DeserializeObject<TResponse>(responseString);
                    }
                    else
                    {
                        throw new Exception(responseString);
                    }
                }
                catch (Exception e)
                {
                    throw new AgentApiException(url, e);
                }
            }

            private HttpRequestMessage GenerateRequest(string url, HttpMethod method)
            {
                return new HttpRequestMessage(method, SanatizeUrl(url));
            }

            /// <summary>
            /// Every body goes through JsonConvert, so strings, numbers and objects alike are sent
            /// as UTF-8 JSON with an application/json content type; an int 7 is sent as 7, and a
            /// string abc as "abc".
            /// </summary>
            private HttpRequestMessage GenerateRequest<T>(string url, HttpMethod method, T content)
            {
                return new HttpRequestMessage(method, SanatizeUrl(url))
                {
                    Content = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json")
                };
            }

            private string SanatizeUrl(string url)
            {
                url = url.Trim();
                return (url.StartsWith("/")) ? url : "/" + url;
            }
        }
    }
}
