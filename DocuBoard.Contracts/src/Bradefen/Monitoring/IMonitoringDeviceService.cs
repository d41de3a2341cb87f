/*
 * Result-wrapped async operations for a device's service work state and for a single monitoring
 * settings object. Settings are read without arguments and saved whole, with the stored settings
 * returned; the work-state update returns no data.
 */
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.RestRequests.Monitoring;
using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    public interface IMonitoringDeviceService
    {
        #region "Write Commands"

        Task<Result> UpdateAssetManagementDeviceServiceWorkState(UpdateAssetManagementDeviceServiceWorkStateRequest request);

        #endregion "Write Commands"

        #region Asset Management setting

        Task<Result<MonSettingDTO>> GetMonSettings();

        Task<Result<MonSettingDTO>> SaveOrUpdateMonSettings(MonSettingDTO setting);
        #endregion
    }
}
