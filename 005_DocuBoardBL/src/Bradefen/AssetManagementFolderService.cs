using AutoMapper;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.FolderInformation;
using DocuBoard.Common.Helper;
using DocuBoard.ComponentRegistration;
using DocuBoard.Contracts.Caches;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.ViewModels.Customer;
using DocuBoard.ViewModels.FolderInformation;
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
            // Save and delete name no route here; the helper gets only the data or the filter.
            var response = await GenericDataService.SaveGenericDatas(data);

            return Result<List<AssetManagementFolderInformationDTO>>.FromResponse(response);
        }

        public async Task<Result> DeleteAssetManagementFolderInformationByFilter(AssetManagementFolderInformationFilter filter)
        {
            var response = await GenericDataService.DeleteGenericDataByFilter(filter);

            return Result.FromResponse(response);
        }

        public async Task<Result<List<AssetManagementFolderInformationShortDTO>>> GetFolderInformationShortListByFilter(AssetManagementFolderInformationFilter filter)
        {
            // The request is an array with the filter as its one element.
            var request = new object[] { filter };
            string url = $"api/Monitoring/GetFolderInformationShortListByFilter";

            var response = await GenericDataService.GetGenericObjectResponse<AssetManagementFolderInformationShortDTO>(request, url);

            return Result<List<AssetManagementFolderInformationShortDTO>>.FromResponse(response);
        }

        public async Task<Result<List<int>>> GetFolderInformationDeviceI3DsByCustomer(IList<int> customerI3Ds)
        {
            // The whole list is one element of the request array, so it goes over as a single
            // argument, not one argument per customer.
            var request = new object[] { customerI3Ds };
            string url = $"api/Monitoring/GetFolderInformationDeviceI3DsByCustomer";

            // The primitive variant is used because the result is a list of ints, not objects.
            var response = await GenericDataService.GetGenericPrimitiveResponse<int>(request, url);

            return Result<List<int>>.FromResponse(response);
        }

        public async Task<Result<AssetManagementFolderPermissionResponseDTO>> GetAssetManagementFolderPermissionByFilter(AssetManagementFolderPermissionFilter filter)
        {
            var request = new object[] { filter };
            string url = $"api/Monitoring/GetAssetManagementFolderPermissionByFilter";

            var response = await GenericDataService.GetGenericObjectResponse<AssetManagementFolderPermissionResponseDTO>(request, url);
            return Result<AssetManagementFolderPermissionResponseDTO>.FromResponse(response);
        }
    }
}
