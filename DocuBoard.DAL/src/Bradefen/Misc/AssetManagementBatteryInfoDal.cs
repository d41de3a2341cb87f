using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.DocuBoard.Misc;
using DocuBoard.DAL.Common;

namespace DocuBoard.DAL.Bradefen.Misc
{
    public static class AssetManagementBatteryInfoDal
    {
        private static BradefenWebServiceWithAutoRelogin Service => ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance;

        public static Task<Response<AssetManagementBatteryInfoDTO>> GetAssetManagementBatteryInfos(AssetManagementBatteryInfoFilter filter) =>
            Service.CallAsync(f => f.GetAssetManagementBatteryInfos(ConnectionGenericRestfulService.GetRequestBody(filter)));

        public static Task<Response<AssetManagementBatteryInfoDTO>> SaveOrUpdateAssetManagementBatteryInfos(List<AssetManagementBatteryInfoDTO> infos) =>
            Service.CallAsync(f => f.SaveOrUpdateAssetManagementBatteryInfos(ConnectionGenericRestfulService.GetRequestBody(infos)));

        public static Task<Response<int>> DeleteAssetManagementBatteryInfos(AssetManagementBatteryInfoFilter filter) =>
            Service.CallAsync(f => f.DeleteAssetManagementBatteryInfos(ConnectionGenericRestfulService.GetRequestBody(filter)));
    }
}
