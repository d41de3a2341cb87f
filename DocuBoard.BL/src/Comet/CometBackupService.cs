/*
 * Forwards each backup-related operation to a remote REST service and hands back the reply as a
 * Result, without any local caching or business logic. Every method builds a request whose Ticket
 * comes from TicketManager.Ticket. Methods that take an argument also put it in Data. Each passes
 * that request through
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync. It then converts
 * the awaited reply with ToSingleResult, ToListResult or ToResult, chosen by the shape of the
 * return type. The class keeps no fields, so calls share no state here and may be made in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.RestRequests.RmmBackup;
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using DocuBoard.DAL.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Comet;
using DocuBoard.DAL.Common.Extensions;
using global::Bradefen.Host.Messages;


namespace DocuBoard.BL.Comet
{
    /// <summary>
    /// Stateless wrapper; each method is one awaited remote call, so adding an operation means
    /// copying the same request, CallAsync and conversion pattern with the matching client method
    /// and Result shape.
    /// </summary>
    public class CometBackupService : ICometBackupService
    {
        /// <summary>
        /// Sends a request that carries only the ticket, since the account needs no argument, and
        /// maps the single returned account through ToSingleResult.
        /// </summary>
        public async Task<Result<CometAccountDTO>> GetCometAccount()
        {
            // The Request object is built inside the lambda, so TicketManager.Ticket is read when
            // CallAsync invokes the lambda, not when this method is entered; a ticket changed in
            // between is the one sent.
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.GetCometAccount(new Request()
                            {
                                Ticket = TicketManager.Ticket,
                            }))).ToSingleResult();
        }
        /// <summary>
        /// Passes the account unchanged as Data; no null or validity check happens here, so
        /// whatever the caller gives, including null, reaches the service as is.
        /// </summary>
        public async Task<Result<CometAccountDTO>> SaveOrUpdateCometAccount(CometAccountDTO cometAccount)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.SaveOrUpdateCometAccount(new Request<CometAccountDTO>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = cometAccount
                            }))).ToSingleResult();
        }

        /// <summary>
        /// Ticket-only request whose reply is an int; ToSingleResult wraps it as Result&lt;int&gt;,
        /// which is why the generic Result carries a value type here.
        /// </summary>
        public async Task<Result<int>> GetOwnAccountI3DFromOffice()
        {
            return (await ConnectionGenericRestfulService
                           .Instance
                           .BradefenWebServiceInstance
                           .CallAsync(x => x.GetOwnAccountI3DFromOffice(new Request()
                           {
                               Ticket = TicketManager.Ticket,
                           }))).ToSingleResult();
        }
        /// <summary>
        /// Sends the credentials object as Data and returns the service's copy as a single result,
        /// so callers should use the returned object rather than the one they passed in.
        /// </summary>
        public async Task<Result<CometCredentialsDTO>> SaveOrUpdateCometServerCredentials(CometCredentialsDTO cometCredentials)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.SaveOrUpdateCometServerCredentials(new Request<CometCredentialsDTO>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = cometCredentials
                            }))).ToSingleResult();
        }
        /// <summary>
        /// Same shape as the server-credentials save: credentials travel in Data, and the single
        /// object from the reply comes back through ToSingleResult.
        /// </summary>
        public async Task<Result<WasabiCredentialsDTO>> SaveOrUpdateWasabiCredentials(WasabiCredentialsDTO wasabiCredentials)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.SaveOrUpdateWasabiCredentials(new Request<WasabiCredentialsDTO>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = wasabiCredentials
                            }))).ToSingleResult();
        }
        /// <summary>
        /// The filter is passed straight through as Data; the list reply is converted with
        /// ToListResult, giving Result&lt;List&lt;CometClientsDTO&gt;&gt;.
        /// </summary>
        public async Task<Result<List<CometClientsDTO>>> GetCometClients(CometClientsFilter filter)
        {

            return (await ConnectionGenericRestfulService
                                 .Instance
                                 .BradefenWebServiceInstance
                                 .CallAsync(x => x.GetCometClients(new Request<CometClientsFilter>()
                                 {
                                     Ticket = TicketManager.Ticket,
                                     Data = filter
                                 }))).ToListResult();
        }
        /// <summary>
        /// Saves a whole list in one request rather than one call per client, and maps the list
        /// from the reply with ToListResult; an empty or null list is not special-cased here.
        /// </summary>
        public async Task<Result<List<CometClientsDTO>>> SaveOrUpdateCometClients(List<CometClientsDTO> clients)
        {

            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.SaveOrUpdateCometClients(new Request<List<CometClientsDTO>>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = clients
                            }))).ToListResult();
        }
        /// <summary>
        /// Batch save of requested installations in one request; the reply is a list, hence
        /// ToListResult rather than ToSingleResult.
        /// </summary>
        public async Task<Result<List<RequestedBackupInstallationDTO>>> SaveOrUpdateRequestedBackupInstallation(List<RequestedBackupInstallationDTO> backupInstallations)
        {
            return (await ConnectionGenericRestfulService
                           .Instance
                           .BradefenWebServiceInstance
                           .CallAsync(x => x.SaveOrUpdateRequestedBackupInstallation(new Request<List<RequestedBackupInstallationDTO>>()
                           {
                               Ticket = TicketManager.Ticket,
                               Data = backupInstallations
                           }))).ToListResult();
        }
        /// <summary>
        /// Unlike the installation save, this takes a single device-information object, so the
        /// reply is mapped with ToSingleResult.
        /// </summary>
        public async Task<Result<BackupDeviceInformationDTO>> SaveOrUpdateBackupDeviceInformation(BackupDeviceInformationDTO deviceInformation)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.SaveOrUpdateBackupDeviceInformation(new Request<BackupDeviceInformationDTO>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = deviceInformation
                            }))).ToSingleResult();
        }
        /// <summary>
        /// Read counterpart of the installation save: the filter goes in Data and the matching
        /// entries come back as a list.
        /// </summary>
        public async Task<Result<List<RequestedBackupInstallationDTO>>> GetRequestedBackupInstallation(RequestedBackupInstallationFilter filter)
        {
            return (await ConnectionGenericRestfulService
                               .Instance
                               .BradefenWebServiceInstance
                               .CallAsync(x => x.GetRequestedBackupInstallation(new Request<RequestedBackupInstallationFilter>()
                               {
                                   Ticket = TicketManager.Ticket,
                                   Data = filter
                               }))).ToListResult();
        }
        /// <summary>
        /// Filtered read of device information; the filter is forwarded untouched and the list
        /// result is built with ToListResult.
        /// </summary>
        public async Task<Result<List<BackupDeviceInformationDTO>>> GetBackupDeviceInformation(BackupDeviceInformationFilter filter)
        {
            return (await ConnectionGenericRestfulService
                                .Instance
                                .BradefenWebServiceInstance
                                .CallAsync(x => x.GetBackupDeviceInformation(new Request<BackupDeviceInformationFilter>()
                                {
                                    Ticket = TicketManager.Ticket,
                                    Data = filter
                                }))).ToListResult();
        }
        /// <summary>
        /// Sends the whole DTO as Data, not just a key, and returns a plain Result via ToResult, so
        /// callers learn only success or failure and get no payload.
        /// </summary>
        public async Task<Result> DeleteRequestedBackupInstallation(RequestedBackupInstallationDTO backupInstallation)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.DeleteRequestedBackupInstallation(new Request<RequestedBackupInstallationDTO>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = backupInstallation,
                            }))).ToResult();
        }
        /// <summary>
        /// Same as the installation delete but for device information; ToResult drops any reply
        /// payload and keeps only the outcome.
        /// </summary>
        public async Task<Result> DeleteBackupDeviceInformation(BackupDeviceInformationDTO backupDeviceInformation)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.DeleteBackupDeviceInformation(new Request<BackupDeviceInformationDTO>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = backupDeviceInformation,
                            }))).ToResult();
        }
        /// <summary>
        /// The int argument is sent as Data in a Request&lt;int&gt;; the reply is a single string,
        /// mapped with ToSingleResult into Result&lt;string&gt;.
        /// </summary>
        public async Task<Result<string>> GetCometAdminOtp(int adminI3D)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.GetCometAdminOtp(new Request<int>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = adminI3D
                            }))).ToSingleResult();
        }
        /// <summary>
        /// Sends the key information in Data and returns a payload-free Result through ToResult, so
        /// nothing about the stored key comes back to the caller.
        /// </summary>
        public async Task<Result> SaveOrUpdateCometAdminSecretKey(CometBackupSecretKeysDTO secretKeyInformation)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.SaveOrUpdateCometAdminSecretKey(new Request<CometBackupSecretKeysDTO>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = secretKeyInformation
                            }))).ToResult();
        }
        /// <summary>
        /// Unlike the save methods, this read takes a filter and returns one credentials object,
        /// not a list, hence ToSingleResult.
        /// </summary>
        public async Task<Result<CometCredentialsDTO>> GetCometServerCredentials(CometCredentialsFilter filter)
        {
            return (await ConnectionGenericRestfulService
                                 .Instance
                                 .BradefenWebServiceInstance
                                 .CallAsync(x => x.GetCometServerCredentials(new Request<CometCredentialsFilter>()
                                 {
                                     Ticket = TicketManager.Ticket,
                                     Data = filter
                                 }))).ToSingleResult();
        }
        /// <summary>
        /// Filtered read of one credentials object; mirrors GetCometServerCredentials with a
        /// different filter and DTO type.
        /// </summary>
        public async Task<Result<WasabiCredentialsDTO>> GetWasabiCredentials(WasabiCredentialsFilter filter)
        {
            return (await ConnectionGenericRestfulService
                                 .Instance
                                 .BradefenWebServiceInstance
                                 .CallAsync(x => x.GetWasabiCredentials(new Request<WasabiCredentialsFilter>()
                                 {
                                     Ticket = TicketManager.Ticket,
                                     Data = filter
                                 }))).ToSingleResult();
        }
        /// <summary>
        /// Ticket-only request like GetCometAccount, but the reply is a list, so it is mapped with
        /// ToListResult.
        /// </summary>
        public async Task<Result<List<RmmBackupCustomerStatisticDTO>>> GetRmmBackupCustomerStatistic()
        {
            return (await ConnectionGenericRestfulService
                                 .Instance
                                 .BradefenWebServiceInstance
                                 .CallAsync(x => x.GetRmmBackupCustomerStatistic(new Request()
                                 {
                                     Ticket = TicketManager.Ticket
                                 }))).ToListResult();
        }
        /// <summary>
        /// Sends the list of ids as Data in a single request and reports only success or failure
        /// through ToResult; the list is not checked for empty or duplicate entries here.
        /// </summary>
        public async Task<Result> ReconnectRmmBackupDeviceToRmmBackupAccount(List<int> deviceI3Ds)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.ReconnectRmmBackupDeviceToRmmBackupAccount(new Request<List<int>>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = deviceI3Ds,
                            }))).ToResult();
        }
        /// <summary>
        /// Takes a CreateCometAccountRequest, not a DTO, forwards it as Data, and returns only the
        /// outcome via ToResult, so no created account is handed back.
        /// </summary>
        public async Task<Result> CreateCometCompanyAccount(CreateCometAccountRequest request)
        {
            return (await ConnectionGenericRestfulService
                                .Instance
                                .BradefenWebServiceInstance
                                .CallAsync(x => x.CreateCometCompanyAccount(new Request<CreateCometAccountRequest>()
                                {
                                    Ticket = TicketManager.Ticket,
                                    Data = request
                                }))).ToResult();
        }

        /// <summary>
        /// Same pattern as GetCometAdminOtp: an int in Data and a string reply mapped with
        /// ToSingleResult, here keyed by the id passed in as cometClientI3D.
        /// </summary>
        public async Task<Result<string>> GetCometUserAccountOtp(int cometClientI3D)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.GetCometUserAccountOtp(new Request<int>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = cometClientI3D
                            }))).ToSingleResult();
        }
        /// <summary>
        /// Counterpart of SaveOrUpdateCometAdminSecretKey for user accounts; key information goes
        /// in Data and only the outcome comes back through ToResult.
        /// </summary>
        public async Task<Result> SaveOrUpdateCometBackupUserAccountSecretKey(CometBackupUserAccountSecretKeyDTO secretKeyInformation)
        {
            return (await ConnectionGenericRestfulService
                            .Instance
                            .BradefenWebServiceInstance
                            .CallAsync(x => x.SaveOrUpdateCometBackupUserAccountSecretKey(new Request<CometBackupUserAccountSecretKeyDTO>()
                            {
                                Ticket = TicketManager.Ticket,
                                Data = secretKeyInformation
                            }))).ToResult();
        }
    }
}
