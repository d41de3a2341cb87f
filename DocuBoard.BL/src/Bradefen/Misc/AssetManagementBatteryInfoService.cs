/*
 * Reads, saves or updates, and deletes asset management battery info records by handing each call
 * to the matching method on AssetManagementBatteryInfoDal. Each method awaits the data-layer
 * response and turns it into a Result. The class keeps no state, so its calls need no set order.
 */
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Misc;
using DocuBoard.DAL.Bradefen.Misc;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Interfaces.DocuBoard.Misc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Misc
{
    public class AssetManagementBatteryInfoService : IAssetManagementBatteryInfoService
    {
        public async Task<Result<List<AssetManagementBatteryInfoDTO>>> GetAssetManagementBatteryInfos(AssetManagementBatteryInfoFilter filter)
        {
            var response = await AssetManagementBatteryInfoDal.GetAssetManagementBatteryInfos(filter);
            // On failure only the exception code and info are copied into the Result, and any
            // partial response object is dropped. Nothing here catches exceptions, so a throw from
            // the data layer reaches the caller unchanged.
            if (!response.IsSuccess)
            {
                return Result<List<AssetManagementBatteryInfoDTO>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            // Count comes from the response itself and is not computed from the list, so the two
            // are passed through exactly as the data layer set them.
            return Result<List<AssetManagementBatteryInfoDTO>>.AsSuccess(response.ResponseObject, response.Count);
        }

        public async Task<Result<List<AssetManagementBatteryInfoDTO>>> SaveOrUpdateAssetManagementBatteryInfos(List<AssetManagementBatteryInfoDTO> infos)
        {
            var response = await AssetManagementBatteryInfoDal.SaveOrUpdateAssetManagementBatteryInfos(infos);
            if (!response.IsSuccess)
            {
                return Result<List<AssetManagementBatteryInfoDTO>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            return Result<List<AssetManagementBatteryInfoDTO>>.AsSuccess(response.ResponseObject, response.Count);
        }

        /// <summary>
        /// The filter is handed on without checks, so an empty or null filter behaves however the
        /// data layer treats it. On success the caller gets that layer's integer list.
        /// </summary>
        public async Task<Result<List<int>>> DeleteAssetManagementBatteryInfos(AssetManagementBatteryInfoFilter filter)
        {
            var response = await AssetManagementBatteryInfoDal.DeleteAssetManagementBatteryInfos(filter);
            if (!response.IsSuccess)
            {
                return Result<List<int>>.Fail(response.ExceptionCode, response.ExceptionInfo);
            }
            return Result<List<int>>.AsSuccess(response.ResponseObject, response.Count);
        }
    }
}
