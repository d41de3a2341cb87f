using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The check bundle and battery info calls of the DAL.
    /// </summary>
    public partial interface IBradefenRestService
    {
        Task<Response<MonCheckBundleDTO>> GetMonCheckBundles(Request<MonCheckBundleFilter> request);
        Task<Response<MonCheckBundleDTO>> SaveOrUpdateMonCheckBundles(Request<List<SaveMonCheckBundleRequest>> request);
        Task<Response<int>> DeleteMonCheckBundles(Request<MonCheckBundleFilter> request);
        Task<Response<MonCheckBundleToCheckAssignmentDTO>> GetMonCheckBundleToCheckAssignments(Request<MonCheckBundleToCheckAssignmentFilter> request);
        Task<Response<int>> DeleteMonCheckBundleToCheckAssignments(Request<MonCheckBundleToCheckAssignmentFilter> request);
        Task<Response<MonCheckBundleToDeviceAssignmentDTO>> GetMonCheckBundleToDeviceAssignments(Request<MonCheckBundleToDeviceAssignmentFilter> request);
        Task<Response<int>> DeleteMonCheckBundleToDeviceAssignments(Request<MonCheckBundleToDeviceAssignmentFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.Misc.AssetManagementBatteryInfoDTO>> GetAssetManagementBatteryInfos(Request<global::Bradefen.Interfaces.DocuBoard.Misc.AssetManagementBatteryInfoFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.Misc.AssetManagementBatteryInfoDTO>> SaveOrUpdateAssetManagementBatteryInfos(Request<List<global::Bradefen.Data.WebServices.DocuBoard.Misc.AssetManagementBatteryInfoDTO>> request);
    }
}
