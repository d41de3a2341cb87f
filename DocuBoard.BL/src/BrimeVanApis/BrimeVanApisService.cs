/*
 * Relays reads, saves and deletions for several groups of settings to a remote web service and
 * turns each reply into a Result. Every method takes the same path: it builds a Request, which is
 * empty for reads and deletes and wraps the settings for saves. It then hands CallAsync, on the
 * shared ConnectionGenericRestfulService.Instance connection, a lambda that names the matching
 * service operation, and converts the response. The class keeps no fields, so it holds no state
 * between calls and needs no call order.
 */
using TaldaLia.Bradefen.WebServices.Entities.Cvisio;
using TaldaLia.Bradefen.WebServices.Entities.Woasi;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.Ixvivo;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.BrimeVanApis;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.VendorWarrantyApi;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.BrimeVanApis
{
    public class BrimeVanApisService : IBrimeVanApisService
    {
        /// <inheritdoc />
        public async Task<Result<WoasiSettingsDTO>> GetWoasiSettings()
        {
            // A parameterless Request is enough because the Get operation takes no settings
            // argument.
            var request = new Request();
            ConnectionGenericRestfulService c = ConnectionGenericRestfulService.Instance;
            // The lambda is passed rather than invoked, so CallAsync decides when the operation
            // runs against the service instance.
            var response = await c.BradefenWebServiceInstance.CallAsync(svc => svc.GetWoasiSettings(request));


            // ToSingleResult maps the response to a Result carrying one WoasiSettingsDTO, matching
            // the declared return type.
            return response.ToSingleResult();
        }

        public async Task<Result<WoasiSettingsDTO>> SaveOrUpdateWoasiSettings(
            WoasiSettingsDTO settings)
        {
            // Request<T> wraps the settings as the payload, unlike Get and Delete, which send an
            // empty Request.
            var request = new Request<WoasiSettingsDTO>(settings);


            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(svc => svc.SaveOrUpdateWoasiSettings(request));


            return response.ToSingleResult();
        }

        /// <inheritdoc />
        public async Task<Result> DeleteWoasiSettings()
        {
            var request = new Request();
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(svc => svc.DeleteWoasiSettings(request));


            // ToResult is used instead of ToSingleResult because deletion yields no DTO, only an
            // outcome.
            return response.ToResult();
        }

        /// <inheritdoc />
        public async Task<Result<CvisioSettingsDTO>> GetCvisioSettings()
        {
            var request = new Request();
            ConnectionGenericRestfulService c = ConnectionGenericRestfulService.Instance;
            var response = await c.BradefenWebServiceInstance.CallAsync(svc => svc.GetCvisioSettings(request));


            return response.ToSingleResult();
        }

        public async Task<Result<CvisioSettingsDTO>> SaveOrUpdateCvisioSettings(
            CvisioSettingsDTO settings)
        {
            // The Cvisio save mirrors the Woasi one, with the settings object as the request
            // payload.
            var request = new Request<CvisioSettingsDTO>(settings);


            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(svc => svc.SaveOrUpdateCvisioSettings(request));


            return response.ToSingleResult();
        }

        /// <inheritdoc />
        public async Task<Result> DeleteCvisioSettings()
        {
            var request = new Request();
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(svc => svc.DeleteCvisioSettings(request));


            return response.ToResult();
        }

        /// <inheritdoc />
        public async Task<Result<List<VendorWarrantyApiSettingsDTO>>> GetVendorWarrantySettingsByFilter(VendorWarrantyApiSettingFilter filter)
        {
            var request = new Request();
            // The filter goes to the service operation as its own argument beside an empty Request
            // rather than being wrapped inside it.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(svc => svc.GetVendorWarrantySettingsByFilter(request, filter));

            // ToListResult produces a Result wrapping a list, because a filter can select several
            // warranty settings.
            return response.ToListResult();
        }

        /// <inheritdoc />
        public async Task<Result<List<VendorWarrantyApiSettingsDTO>>> SaveOrUpdateVendorWarrantySettings(List<VendorWarrantyApiSettingsDTO> settings)
        {
            // The whole list is wrapped in one request, so all the settings are sent through a
            // single service call rather than one call per item.
            var request = new Request<List<VendorWarrantyApiSettingsDTO>>(settings);

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(svc => svc.SaveOrUpdateVendorWarrantySettings(request));

            // The save operation answers with a list, so the reply is converted with ToListResult,
            // like the filtered read.
            return response.ToListResult();
        }

        /// <inheritdoc />
        public async Task<Result> DeleteVendorWarrantySettings(VendorWarrantyApiSettingFilter filter)
        {
            var request = new Request();
            // The filter is passed the same way as in the filtered read, so it also picks which
            // warranty settings the delete applies to.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(svc => svc.DeleteVendorWarrantySettings(request, filter));
            return response.ToResult();
        }

        /// <inheritdoc />
        public async Task<Result<MonIxvivoSettingsDTO>> GetMonIxvivoSettings()
        {
            var request = new Request();
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(svc => svc.GetMonIxvivoSettings(request));

            return response.ToSingleResult();
        }

        /// <inheritdoc />
        public async Task<Result<MonIxvivoSettingsDTO>> SaveOrUpdateMonIxvivoSettings(MonIxvivoSettingsDTO settings)
        {
            var request = new Request<MonIxvivoSettingsDTO>(settings);
            // Save and update share one operation, and the service receives the full settings
            // object in either case.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(svc => svc.SaveOrUpdateMonIxvivoSettings(request));

            // The reply is converted to a single MonIxvivoSettingsDTO result, matching the Get
            // method's shape.
            return response.ToSingleResult();
        }
    }
}
