/*
 * Forwards asset-management reads and writes to a remote web service and wraps each reply in a
 * Result. The calls cover local groups, deployment package sync, address contacts, antivirus,
 * applications, batteries, comments, devices, DNS servers, drivers and Exchange mailboxes. Every
 * method takes the same path: it builds a Request carrying TicketManager's ticket, passes a
 * delegate to CallAsync on the shared BradefenWebServiceInstance, awaits the response and converts
 * it into a Result. The methods keep no state of their own and need no call order among
 * themselves; the only things they share are the connection singleton and the ticket. Filters and
 * DTOs are forwarded as given, with no checks here.
 */
#region [ Usings ]

using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Enums;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Exceptions;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.DataObjects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;

#endregion [ Usings ]

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        #region [ Public Methods ]

        /// <summary>
        /// The filter is wrapped in an AssetManagementLocalGroupFilterRequest and sent beside a
        /// separate ticket Request. ToListResult turns the service response into a Result holding a
        /// list. A null filter is forwarded as is.
        /// </summary>
        public async Task<Result<List<AssetManagementLocalGroupDTO>>> GetAssetManagementLocalGroupInformation(
            AssetManagementLocalGroupFilter filter)
        {
            // The Request, and so the ticket, is created inside the delegate. The ticket is
            // therefore read when CallAsync runs the delegate, not when this method starts. The
            // null-forgiving operator on svc only silences the nullable warning and adds no check.
            var response = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.GetAssetManagementLocalGroups(new Request { Ticket = TicketManager.Ticket },
                    new AssetManagementLocalGroupFilterRequest()
                    {
                        Filter = filter
                    }));

            return response.ToListResult();
        }

        /// <summary>
        /// Follows the same pattern as the local group query, but for group assignments: the
        /// LocalGroupAssignedFilter goes into an AssetManagementLocalGroupAssignedFilterRequest.
        /// </summary>
        public async Task<Result<List<AssetManagementLocalGroupAssignedDTO>>> GetAssetManagementLocalGroupAssignedInformation(
            LocalGroupAssignedFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.GetAssetManagementLocalGroupAssigneds(new Request { Ticket = TicketManager.Ticket },
                    new AssetManagementLocalGroupAssignedFilterRequest()
                    {
                        Filter = filter
                    }));

            return response.ToListResult();
        }

        public async Task<Result<EmployeePreviewDTO>> GetLoggedInUser()
        {
            // The ticket is the only data sent, so it alone identifies which user comes back;
            // ToSingleResult unwraps the single EmployeePreviewDTO.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.GetLoggedInUser(new Request()
                {
                    Ticket = TicketManager.Ticket
                }));

            return response.ToSingleResult();
        }

        public async Task<Result<LastDeploymentSyncDateDTO>> GetLastDeploymentPackageSyncDate()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) => svc!.GetLastSyncDate(
                new Request()
                {
                    Ticket = TicketManager.Ticket,
                }));

            // No ToXResult helper is used here, unlike the other methods. The first entry of
            // response.Result is returned as the method's Result, or that element type's default
            // when the sequence is empty.
            return response.Result.FirstOrDefault();
        }

        public async Task<Result<List<UpdatedPackagesInfoDTO>>> GetUpdatePackagesInfo(DateTime previousSyncDate)
        {
            // previousSyncDate travels inside a GetUpdatedPackagesInfoRequest that also carries
            // the ticket. The filter queries instead pass a ticket Request and a separate filter
            // request.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) => svc!.GetUpdatedPackagesInfo(
                new GetUpdatedPackagesInfoRequest()
                {
                    Ticket = TicketManager.Ticket,
                    PreviousSyncDate = previousSyncDate,
                }));

            return response.ToListResult();
        }

        public async Task<Result<bool>> IsDeployablePackageSyncRunning()
        {
            // ToSingleResult unwraps the service's flag into a Result<bool>; this method does not
            // interpret the flag.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) => svc!.IsDeployablePackageSyncRunning(
                new Request()
                {
                    Ticket = TicketManager.Ticket
                }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// returns new AddressContactID
        /// </summary>
        /// <param name="addressContact"></param>
        /// <returns></returns>
        public async Task<Result<int?>> SaveAddressContact(AddressContactDTO addressContact)
        {
            // The contact DTO is sent as a second argument next to the ticket Request, and
            // ToSingleResult yields the nullable int from the response.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.SaveAssetManagementAddressContact(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket,
                    }, addressContact));

            return response.ToSingleResult();
        }

        public async Task<Result<AssetManagementAntivirusInformationDTO>> AddAntivirusInformation(AssetManagementAntivirusInformationDTO assetManagementAntivirusInformationDto)
        {
            // The Result carries the antivirus DTO taken from the service response, not the
            // argument object.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.AddAntivirusInformation(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, assetManagementAntivirusInformationDto));

            return result.ToSingleResult();
        }

        public async Task<Result> AddAntivirusProducts(List<AssetManagementAntivirusProductDTO> products)
        {
            // The product list is wrapped in an AntiVirusProductsRequest, and ToResult returns a
            // Result without a payload.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.AddAntivirusProducts(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, new AntiVirusProductsRequest()
                    {
                        Products = products
                    }));

            return result.ToResult();
        }

        public async Task<Result> UpdateApplications(List<AssetManagementApplicationDTO> assetManagementApplicationDto)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.UpdateApplications(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, assetManagementApplicationDto));

            // Success and failure are mapped by hand here instead of through ToResult. A
            // successful call gives a plain SUCCESSFUL Result; otherwise the response's Errors are
            // copied into Messages on a FAILED Result.
            if (result.IsSuccessful)
            {
                return new Result(ResultType.SUCCESSFUL);
            }

            return new Result(ResultType.FAILED)
            {
                Messages = result.Errors.ToList()
            };
        }

        public async Task<Result> AddBatteryInformation(List<AssetManagementBatteryInfoDTO> infos)
        {
            // The battery list goes straight into the call, not wrapped in a request object as the
            // antivirus products are. Only success or failure comes back.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.AddBatteryInformation(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, infos));

            return result.ToResult();
        }

        public async Task<Result<AssetManagementCommentDTO>> AddComment(AssetManagementCommentDTO assetManagementCommentDto)
        {
            // ToSingleResult returns the comment as the service response gives it.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.AddComment(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, assetManagementCommentDto));

            return result.ToSingleResult();
        }

        public async Task<Result<AssetManagementDeviceDTO>> SaveAssetManagementDevice(
            SaveAssetManagementDeviceRequest assetManagementDeviceDto)
        {
            // The parameter is already a SaveAssetManagementDeviceRequest and is sent beside the
            // ticket Request. The resulting device comes back as an AssetManagementDeviceDTO.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.SaveAssetManagementDevice(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, assetManagementDeviceDto));

            return result.ToSingleResult();
        }

        public async Task<Result> UpdateAssetManagementDeviceLastUpdate(AssetManagementDeviceLastUpdateEntityDTO device)
        {
            // Only success or failure is reported back through ToResult; the response carries
            // nothing further to the caller.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.UpdateAssetManagementDeviceLastUpdate(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, device));

            return result.ToResult();
        }

        public async Task<Result<AssetManagementDNSServerDTO>> AddAssetManagementDNSServerInformation(
            AssetManagementDNSServerDTO assetManagementDnsServerDto)
        {
            // Sends one DNS server DTO and returns the DTO from the response via ToSingleResult.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.AddDNSServerInformation(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, assetManagementDnsServerDto));

            return result.ToSingleResult();
        }

        public async Task<Result> AddAssetManagementDriverInformation(
            List<AssetManagementDriverDTO> assetManagementDriverDto)
        {
            // The driver list is sent unwrapped, like the battery list, and only an outcome
            // without payload is returned.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.AddDriverInformation(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, assetManagementDriverDto));

            return result.ToResult();
        }

        public async Task<Result<AssetManagementExMailboxDTO>> AddAssetManagementExMailboxInformation(
            AssetManagementExMailboxDTO assetManagementExMailboxDto)
        {
            // Sends a single mailbox DTO beside the ticket and returns the service's copy through
            // ToSingleResult.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.AddExMailboxInformation(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, assetManagementExMailboxDto));

            return result.ToSingleResult();
        }

        public async Task<Result<AssetManagementExMailboxDatabaseDTO>> AddAssetManagementExMailboxDatabaseInformation(
            AssetManagementExMailboxDatabaseDTO assetManagementExMailboxDatabaseDto)
        {
            // Mirrors the mailbox call for mailbox databases: one DTO goes out, and one DTO comes
            // back in the Result.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((svc) =>
                svc!.AddExMailboxDatabaseInformation(
                    new Request()
                    {
                        Ticket = TicketManager.Ticket
                    }, assetManagementExMailboxDatabaseDto));

            return result.ToSingleResult();
        }

        #endregion [ Public Methods ]
    }
}
