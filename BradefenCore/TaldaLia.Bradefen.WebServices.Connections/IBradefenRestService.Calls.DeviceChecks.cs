using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    public partial interface IBradefenRestService
    {
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementPatchesCheckDTO>> GetAssetManagementPatchesCheckByDevice(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementWindowsServiceCheckDTO>> GetAssetManagementWindowsServiceChecksByDevice(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementHardDriveCheckDTO>> GetAssetManagementHardDriveChecksByDevice(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementPingCheckDTO>> GetAssetManagementPingChecksByDevice(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementAntivirusCheckDTO>> GetAssetManagementAntivirusCheckByDevice(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPBackupCheckDTO>> GetAssetManagementSnmpBackupChecksByDevice(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSQLServerCheckDTO>> GetAssetManagementSqlServerChecksByDevice(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSQLServerCheckDTO>> GetAssetManagementSqlServerChecksByConfiguration(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementEventLogCheckDTO>> GetAssetManagementEventLogCheckByDeviceAndCheck(Request<int> request, int checkI3D);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementPowerShellCheckDTO>> GetAssetManagementPowerShellCheckByDeviceAndCheck(Request<int> request, int checkI3D);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementMSBackupCheckDTO>> GetAssetManagementMsBackupCheckByDeviceAndCheck(Request<int> request, int checkI3D);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementBackupStatusCheckDTO>> GetAssetManagementBackupStatusChecksByDevice(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementHttpCheckDTO>> GetAssetManagementHttpChecksByDevice(Request<int> request);
    }
}
