using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using DocuBoard.BL.Bradefen;
using DocuBoard.Contracts.Check.Contracts;
using DocuBoard.Contracts.Check.DataObjects;
using DocuBoard.DAL.Common;
using DocuBoard.Logging;
using Newtonsoft.Json;
using TaldaLia.Bradefen.WebServices.Connections;

namespace DocuBoard.BL.Check
{
    /// <summary>
    /// Loads the check results of a device or customer through the web service. A failed call is
    /// logged and gives null, like the neighbouring services.
    /// </summary>
    public class CheckService : ICheckService
    {
        /// <summary>
        /// One row per check in each device's JSON (a list of <see cref="CheckData"/>).
        /// </summary>
        public DataTable GetAllChecks(List<CheckJsonData> checkJsonData)
        {
            var table = new DataTable();
            table.Columns.Add(nameof(CheckJsonData.Id));
            table.Columns.Add(nameof(CheckJsonData.DeviceName));
            table.Columns.Add(nameof(CheckData.CheckI3D), typeof(int));
            table.Columns.Add(nameof(CheckData.CheckName));
            table.Columns.Add(nameof(CheckData.CheckResult));
            table.Columns.Add(nameof(CheckData.DriveName));
            table.Columns.Add(nameof(CheckData.Active), typeof(bool));
            foreach (var device in checkJsonData)
            {
                foreach (var check in JsonConvert.DeserializeObject<List<CheckData>>(device.JsonData ?? "[]") ?? new List<CheckData>())
                {
                    table.Rows.Add(device.Id, device.DeviceName, check.CheckI3D, check.CheckName, check.CheckResult, check.DriveName, check.Active);
                }
            }
            return table;
        }

        public IList<AssetManagementDeviceDTO> GetDevicesByCustomer(int id) =>
            Load(x => x.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = id }.ToRequest()), id);

        public AssetManagementPatchesCheckDTO LoadPatchesByDeviceId(int id) => First(Load(x => x.GetAssetManagementPatchesCheckByDevice(id.ToRequest()), id));

        public IList<AssetManagementWindowsServiceCheckDTO> LoadWindowsServiceByDeviceId(int id) => Load(x => x.GetAssetManagementWindowsServiceChecksByDevice(id.ToRequest()), id);

        public IList<AssetManagementHardDriveCheckDTO> LoadHardDriveByDeviceId(int id) => Load(x => x.GetAssetManagementHardDriveChecksByDevice(id.ToRequest()), id);

        public IList<AssetManagementPingCheckDTO> LoadPingByDeviceId(int id) => Load(x => x.GetAssetManagementPingChecksByDevice(id.ToRequest()), id);

        public AssetManagementAntivirusCheckDTO LoadAntivirusByDeviceId(int id) => First(Load(x => x.GetAssetManagementAntivirusCheckByDevice(id.ToRequest()), id));

        public IList<AssetManagementSNMPBackupCheckDTO> LoadSnmpBackupByDeviceId(int id) => Load(x => x.GetAssetManagementSnmpBackupChecksByDevice(id.ToRequest()), id);

        public IList<AssetManagementSQLServerCheckDTO> LoadSqlByDeviceId(int id) => Load(x => x.GetAssetManagementSqlServerChecksByDevice(id.ToRequest()), id);

        public Task<IList<AssetManagementSQLServerCheckDTO>> LoadSqlByConfigurationId(int id) =>
            LoadAsync(x => x.GetAssetManagementSqlServerChecksByConfiguration(id.ToRequest()), id);

        public AssetManagementEventLogCheckDTO LoadEventLogCheckByDeviceCheckId(int deviceId, int checkId = 0) =>
            First(Load(x => x.GetAssetManagementEventLogCheckByDeviceAndCheck(deviceId.ToRequest(), checkId), deviceId));

        public AssetManagementPowerShellCheckDTO LoadPowerShellCheckByDeviceCheckId(int deviceId, int checkId = 0) =>
            First(Load(x => x.GetAssetManagementPowerShellCheckByDeviceAndCheck(deviceId.ToRequest(), checkId), deviceId));

        public AssetManagementMSBackupCheckDTO LoadMsBackupByDeviceCheckId(int deviceId, int checkId = 0) =>
            First(Load(x => x.GetAssetManagementMsBackupCheckByDeviceAndCheck(deviceId.ToRequest(), checkId), deviceId));

        public IList<AssetManagementBackupStatusCheckDTO> LoadVendorBackupByDeviceId(int deviceId) => Load(x => x.GetAssetManagementBackupStatusChecksByDevice(deviceId.ToRequest()), deviceId);

        public IList<AssetManagementHttpCheckDTO> LoadHttpCheckByDeviceId(int deviceId) => Load(x => x.GetAssetManagementHttpChecksByDevice(deviceId.ToRequest()), deviceId);

        private static T First<T>(IList<T> list) where T : class => list == null || list.Count == 0 ? null : list[0];

        // The synchronous members wait on a pool thread, so a caller on the UI thread does not deadlock.
        private static IList<T> Load<T>(Expression<Func<IBradefenRestService, Task<Response<T>>>> call, int id) =>
            Task.Run(() => LoadAsync(call, id)).GetAwaiter().GetResult();

        private static async Task<IList<T>> LoadAsync<T>(Expression<Func<IBradefenRestService, Task<Response<T>>>> call, int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(call);
            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn($"{((MethodCallExpression)call.Body).Method.Name} failed for {id}");
                return null;
            }
            return response.Result;
        }
    }
}
