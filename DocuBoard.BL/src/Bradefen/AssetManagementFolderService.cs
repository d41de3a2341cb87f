/*
 * Forwards asset management folder operations to a remote web service. Each method converts its
 * input with ToRequest, sends it through CallAsync on the shared
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance, and maps the response back.
 * The class holds no fields, so calls share only that connection instance and need no set order.
 */
using AutoMapper;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.FolderInformation;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Each method makes a single awaited web service call and turns its response into a Result for
    /// the caller.
    /// </summary>
    public class AssetManagementFolderService : IAssetManagementFolderService
    {
        public async Task<Result<List<AssetManagementFolderInformationDTO>>> SaveAssetManagementFolderInformations(IList<AssetManagementFolderInformationDTO> data)
        {
            // The DTO list is converted as a whole with ToRequest, and the saved entries come back
            // as a list in the Result.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementFolderInformations(data.ToRequest()));

            return response.ToResult();
        }

        /// <summary>
        /// The non-generic Result carries no payload type, so callers learn only the outcome of the
        /// delete, not which entries it removed.
        /// </summary>
        public async Task<Result> DeleteAssetManagementFolderInformationByFilter(AssetManagementFolderInformationFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementFolderInformationByFilter(filter.ToRequest()));

            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementFolderInformationShortDTO>>> GetFolderInformationShortListByFilter(AssetManagementFolderInformationFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetFolderInformationShortListByFilter(filter.ToRequest()));

            return response.ToResult();
        }

        /// <summary>
        /// Results are device I3Ds as plain ints, not DTOs.
        /// </summary>
        public async Task<Result<List<int>>> GetFolderInformationDeviceI3DsByCustomer(IList<int> customerI3Ds)
        {
            // The whole list goes over as a single argument, not one argument per customer.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetFolderInformationDeviceI3DsByCustomer(customerI3Ds.ToRequest()));

            return response.ToResult();
        }

        public async Task<Result<AssetManagementFolderPermissionResponseDTO>> GetAssetManagementFolderPermissionByFilter(AssetManagementFolderPermissionFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementFolderPermissionByFilter(filter.ToRequest()));
            // Unlike the other methods, this one maps with ToSingleResult, which matches its
            // return type of one permission DTO rather than a list.
            return response.ToSingleResult();
        }
    }
}
