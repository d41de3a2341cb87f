/*
 * Forwards asset-management requests to a remote web service and hands each outcome back as a
 * Result. The requests cover configurations, device information, licenses, device hashes and
 * customer prices. Every method takes one path: it builds a fresh Request carrying
 * TicketManager.Ticket and passes a lambda to CallAsync on the static BradefenWebServiceInstance.
 * It then awaits the typed Response and converts it. A Response with a payload becomes a list
 * through ToResult or a single value through ToSingleResult, and a Response without one becomes a
 * plain Result. The class keeps no fields, so its methods share only the static connection and
 * ticket, and it enforces no call order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Dalrotia;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using TaldaLia.Bradefen.WebServices.RestRequests.Dalrotia;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Dalrotia;
using DocuBoard.DAL.Common.Extensions;
using Response = Bradefen.Host.Messages.Response;

namespace DocuBoard.BL.Bradefen.Dalrotia
{
    /// <summary>
    /// This is a stateless wrapper over the Bradefen web service. Each method makes one call through
    /// the shared ConnectionGenericRestfulService instance and converts the Response into a Result.
    /// Arguments are not checked here, so null or empty filters and lists reach the service
    /// unchanged.
    /// </summary>
    public class AssetManagementDalrotiaService : IAssetManagementDalrotiaService
    {
        #region RestDalrotiaConfiguration

        /// <summary>
        /// Asks the service for the configurations that match the filter and returns them as a
        /// list.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaConfigurationDTO>>> GetAssetManagementDalrotiaConfigurations(DalrotiaConfigurationFilter filter)
        {
            // TicketManager.Ticket is read inside the lambda, so its value is taken whenever
            // CallAsync invokes the lambda, not when this method is entered.
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDalrotiaConfigurationDTO>>(service =>
                service.GetAssetManagementDalrotiaConfigurations(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, filter)
            );
            // ToResult on a generic Response<T> yields Result<List<T>>, here a list of
            // configuration DTOs.
            return body.ToResult();
        }

        /// <summary>
        /// Sends the whole list in one call, so there is one round trip however many configurations
        /// it holds.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaConfigurationDTO>>> SaveOrUpdateAssetManagementDalrotiaConfigurations(List<AssetManagementDalrotiaConfigurationDTO> toSave)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDalrotiaConfigurationDTO>>(service =>
                service.SaveOrUpdateAssetManagementDalrotiaConfigurations(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, toSave
                )
            );

            // The returned list is built by ToResult from the service's reply, not from the toSave
            // argument.
            return body.ToResult();
        }

        /// <summary>
        /// Uses the same filter type as the configuration lookup, so a filter that selects
        /// configurations for reading can be passed here to delete them.
        /// </summary>
        public async Task<Result> DeleteAssetManagementDalrotiaConfigurations(DalrotiaConfigurationFilter filter)
        {
            // The non-generic Response carries no payload.
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response>(service =>
                service.DeleteAssetManagementDalrotiaConfigurations(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, filter)
            );
            // Converts the Response into a Result that holds only the outcome.
            return body.ToResult();
        }

        #endregion

        #region RestDeviceInformation

        /// <summary>
        /// The call is DeleteAssetManagementDalrotiaDevices on the service, even though this method's
        /// name differs. Only a status comes back.
        /// </summary>
        public async Task<Result> DeleteDalrotiaDeviceInformationByFilter(AssetManagementDalrotiaDeviceInformationFilter filter)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response>(service =>
                service.DeleteAssetManagementDalrotiaDevices(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, filter)
            );
            return body.ToResult();
        }

        #endregion

        #region RestLicenseInformation

        /// <summary>
        /// License queries take DalrotiaLicenseInformationFilter, a separate type from the
        /// configuration filter.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaLicenseInformationDTO>>> GetAssetManagementDalrotiaLicenseInformations(DalrotiaLicenseInformationFilter filter)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDalrotiaLicenseInformationDTO>>(service =>
                service.GetAssetManagementDalrotiaLicenseInformations(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, filter)
            );
            // Yields Result<List<AssetManagementDalrotiaLicenseInformationDTO>> through the same
            // list conversion as the configuration lookup.
            return body.ToResult();
        }

        /// <summary>
        /// Takes no argument, so the Request is the only thing sent to the service.
        /// </summary>
        public async Task<Result<List<int>>> GetMspCustomerI3Ds()
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<int>>(service =>
                service.GetMspCustomerI3Ds(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    })
            );
            // A Response<int> becomes Result<List<int>>, so the caller receives a list of integers
            // rather than one value.
            return body.ToResult();
        }

        /// <summary>
        /// Unlike the configuration save, this one sends and receives a single DTO instead of a
        /// list.
        /// </summary>
        public async Task<Result<AssetManagementDalrotiaLicenseInformationDTO>> SaveOrUpdateAssetManagementDalrotiaLicenseInformations(AssetManagementDalrotiaLicenseInformationDTO toSave)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDalrotiaLicenseInformationDTO>>(service =>
                service.SaveOrUpdateAssetManagementDalrotiaLicenseInformations(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, toSave
                )
            );
            // ToSingleResult, rather than ToResult, gives
            // Result<AssetManagementDalrotiaLicenseInformationDTO> holding one DTO.
            return body.ToSingleResult();
        }

        /// <summary>
        /// Has the same shape as the configuration delete, but takes the license filter type.
        /// </summary>
        public async Task<Result> DeleteAssetManagementDalrotiaLicenseInformations(DalrotiaLicenseInformationFilter filter)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response>(service =>
                service.DeleteAssetManagementDalrotiaLicenseInformations(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, filter)
            );
            // Only a status comes back, as with the other payload-free deletes.
            return body.ToResult();
        }

        #endregion

        #region RestMixed

        /// <summary>
        /// Takes the same AssetManagementDalrotiaDeviceInformationFilter as
        /// DeleteDalrotiaDeviceInformationByFilter, so one filter can drive both the lookup and the
        /// delete.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaDeviceInformationDTO>>> GetDalrotiaDevicesWithLicenseHash(AssetManagementDalrotiaDeviceInformationFilter filter)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDalrotiaDeviceInformationDTO>>(service =>
                service.GetDalrotiaDevicesWithLicenseHash(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, filter)
            );
            // Returns the device DTOs as a list through ToResult.
            return body.ToResult();
        }

        /// <summary>
        /// Takes the same DalrotiaConfigurationFilter as GetAssetManagementDalrotiaConfigurations,
        /// but asks for AssetManagementDalrotiaConfigurationOverviewDTO items instead of full
        /// configuration DTOs.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaConfigurationOverviewDTO>>> GetDalrotiaConfigurationOverviewsByFilter(DalrotiaConfigurationFilter filter)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDalrotiaConfigurationOverviewDTO>>(service =>
                service.GetDalrotiaConfigurationOverviewsByFilter(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, filter)
            );
            return body.ToResult();
        }

        /// <summary>
        /// Sends every device in one call and gets only a status back, so the caller receives no
        /// updated devices.
        /// </summary>
        public async Task<Result> SaveOrUpdateDeviceWithDalrotiaHashes(List<AssetManagementDalrotiaDeviceInformationDTO> devicesWithHashes)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response>(service =>
                service.SaveOrUpdateDeviceWithDalrotiaHashes(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, devicesWithHashes)
            );

            // Converts the payload-free Response into a plain Result.
            return body.ToResult();
        }

        /// <summary>
        /// Forwards the list of integers unchanged and gets one list of
        /// AssetManagementDalrotiaHasDalrotiaDTO back.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaHasDalrotiaDTO>>> HasDalrotia(List<int> deviceI3Ds)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDalrotiaHasDalrotiaDTO>>(service =>
                service.HasDalrotia(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, deviceI3Ds)
            );
            // The result list is built from the service's reply, so its length need not match
            // deviceI3Ds.
            return body.ToResult();
        }

        /// <summary>
        /// Takes no argument and asks the service for one boolean answer.
        /// </summary>
        public async Task<Result<bool>> HasAnyValidDalrotiaLicense()
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<bool>>(service =>
                service.HasAnyValidDalrotiaLicense(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }
                )
            );
            // With a Response<bool>, ToSingleResult gives Result<bool>, not a list.
            return body.ToSingleResult();
        }

        /// <summary>
        /// The request object goes through unchanged as the second argument beside the Request.
        /// </summary>
        public async Task<Result<bool>> IsEmailInAnyDalrotiaLicense(AssetManagementIsEmailInAnyDalrotiaLicenseRequest request)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<bool>>(service =>
                service.IsEmailInAnyDalrotiaLicense(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, request
                )
            );
            // As in HasAnyValidDalrotiaLicense, a Response<bool> is reduced to Result<bool>
            // through ToSingleResult.
            return body.ToSingleResult();
        }

        #endregion RestMixed

        #region Dalrotia Endpoint Prices

        /// <summary>
        /// Sends one price DTO and expects one back.
        /// </summary>
        public async Task<Result<AssetManagementDalrotiaCustomerPricesDTO>> SaveOrUpdateDalrotiaCustomerPrices(AssetManagementDalrotiaCustomerPricesDTO price)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDalrotiaCustomerPricesDTO>>(service =>
                service.SaveOrUpdateDalrotiaCustomerPrices(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, price
                )
            );
            // Uses ToSingleResult, so the caller gets the DTO from the service's reply rather than
            // the one passed in.
            return body.ToSingleResult();
        }

        /// <summary>
        /// Reads prices with the same filter type that DeleteDalrotiaCustomerPricesByFilter takes.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaCustomerPricesDTO>>> GetDalrotiaCustomerPricesByFilter(AssetManagementDalrotiaCustomerPricesFilter filter)
        {
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDalrotiaCustomerPricesDTO>>(service =>
                service.GetDalrotiaCustomerPricesByFilter(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, filter)
            );
            // Returns the matching price DTOs as a list.
            return body.ToResult();
        }

        /// <summary>
        /// Unlike the other deletes in this class, this one returns a list of integers rather than
        /// a bare status.
        /// </summary>
        public async Task<Result<List<int>>> DeleteDalrotiaCustomerPricesByFilter(AssetManagementDalrotiaCustomerPricesFilter filter)
        {
            // Asks for Response<int> instead of the non-generic Response that the other deletes
            // use.
            var body = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<int>>(service =>
                service.DeleteDalrotiaCustomerPricesByFilter(
                    new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, filter)
            );
            // ToResult turns the Response<int> into Result<List<int>>.
            return body.ToResult();
        }

        #endregion
    }
}
