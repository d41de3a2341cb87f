/*
 * Forwards save-or-update, filtered reads and deletes for four license record kinds (containers,
 * products, software, license sources) to the remote Bradefen web service. All twelve methods take
 * the same path: wrap the argument in a new Request stamped with TicketManager.Ticket, send it
 * through the shared singleton ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
 * with CallAsync, and convert the reply with ToResult. The class has no fields, so calls share
 * only that singleton connection and the static ticket. Save and filter calls return DTO lists,
 * while deletes return a plain Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using Bradefen.Host.Messages;
using System.ComponentModel.Composition;
using Bradefen.Interfaces.License;
using System.Runtime.CompilerServices;
using DocuBoard.Contracts.Bradefen.License;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen.License
{
    /// <summary>
    /// Thin pass-through to the backend. Each method makes one web service call and maps its
    /// answer to a Result. Nothing here validates, caches or retries.
    /// </summary>
    public class AssetManagementLicenseService : IAssetManagementLicenseService
    {
        /// <summary>
        /// The whole list goes out in one request, so saving N containers costs one round trip, not
        /// N. The reply is typed as a list of the same DTO.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseContainerDTO>>>
            SaveOrUpdateAssetManagementLicenseContainer(List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseContainerDTO> data)
        {
            // The Request is built inside the lambda, so TicketManager.Ticket is read when
            // CallAsync runs it, not when this method is entered. A null or empty list is passed
            // on unchecked.
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.SaveOrUpdateAssetManagementLicenseContainer(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            // The converted Result is returned unchanged. There is no try/catch here, so anything
            // thrown by CallAsync or ToResult reaches the caller's await.
            return retval;
        }

        /// <summary>
        /// The filter is sent as the single payload object. Any narrowing by its fields happens on
        /// the backend, not in this class.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseContainerDTO>>>
            GetAssetManagementLicenseContainerByFilter(AssetManagementLicenseContainerFilter data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.GetAssetManagementLicenseContainerByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }
        
        /// <summary>
        /// The integer list goes to the backend exactly as given. The non-generic Result carries no
        /// list back, so the caller cannot see per-entry outcomes here.
        /// </summary>
        public async Task<Result> DeleteAssetManagementLicenseContainer(List<int> data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.DeleteAssetManagementLicenseContainer(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }

        /// <summary>
        /// Follows the container save, with product DTOs in and out.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseProductDTO>>>
            SaveOrUpdateAssetManagementLicenseProduct(List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseProductDTO> data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.SaveOrUpdateAssetManagementLicenseProduct(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }

        /// <summary>
        /// Product counterpart of the container filter read. The filter type is specific to
        /// products.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseProductDTO>>>
            GetAssetManagementLicenseProductByFilter(AssetManagementLicenseProductFilter data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.GetAssetManagementLicenseProductByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }
        
        /// <summary>
        /// Deletes products by integer list, mirroring the container delete.
        /// </summary>
        public async Task<Result> DeleteAssetManagementLicenseProduct(List<int> data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.DeleteAssetManagementLicenseProduct(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }
        
        /// <summary>
        /// Software DTOs are saved as one batch, like the other save methods.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseSoftwareDTO>>>
            SaveOrUpdateAssetManagementLicenseSoftware(List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseSoftwareDTO> data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.SaveOrUpdateAssetManagementLicenseSoftware(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }

        /// <summary>
        /// Returns software DTOs matched by the backend for the given filter.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseSoftwareDTO>>>
            GetAssetManagementLicenseSoftwareByFilter(AssetManagementLicenseSoftwareFilter data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.GetAssetManagementLicenseSoftwareByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }
        
        /// <summary>
        /// Software delete. As in the other deletes, duplicates or unknown values in the list are
        /// left to the backend.
        /// </summary>
        public async Task<Result> DeleteAssetManagementLicenseSoftware(List<int> data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.DeleteAssetManagementLicenseSoftware(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }
        
        /// <summary>
        /// License source save, the fourth record kind. Its api method name is matched one to one
        /// with this method's name.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseLicenseSourceDTO>>>
            SaveOrUpdateAssetManagementLicenseLicenseSource(List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseLicenseSourceDTO> data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.SaveOrUpdateAssetManagementLicenseLicenseSource(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }

        /// <summary>
        /// Filtered read for license sources, built like the other three filter methods.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseLicenseSourceDTO>>>
            GetAssetManagementLicenseLicenseSourceByFilter(AssetManagementLicenseLicenseSourceFilter data)
        {
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.GetAssetManagementLicenseLicenseSourceByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            return retval;
        }
        
        /// <summary>
        /// The delete for license sources closes the last of the four save, read and delete trios.
        /// </summary>
        public async Task<Result> DeleteAssetManagementLicenseLicenseSource(List<int> data)
        {
            // A fresh Request per call means no payload or ticket is reused between calls.
            var retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.DeleteAssetManagementLicenseLicenseSource(new Request { Ticket = TicketManager.Ticket }.SetReqObject(data)))).ToResult();

            // The returned Result is the only outcome signal this layer gives its caller.
            return retval;
        }
    }
}
