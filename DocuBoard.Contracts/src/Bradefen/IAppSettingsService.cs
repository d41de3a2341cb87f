/*
 * Declares reads and writes for application settings. Single settings are fetched and saved by I3D
 * and wrapped in a Result, while named values (web service URLs, a customer sync flag, the last
 * sync time and Falcon API settings) come back as plain tasks with no Result wrapper.
 */
using Bradefen.Data.WebServices.Administration.Settings;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using DocuBoard.Common.Helper;
using System;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAppSettingsService
    {
        /// <summary>
        /// Get AppSettings
        /// </summary>
        /// <param name="settingsI3D">I3D of needed Setting</param>
        /// <returns>AppSetting Object</returns>
        Task<Result<AppSettingDTO>> GetAppSettingByI3D(int settingsI3D);
        /// <summary>
        /// Save a single AppSetting.
        /// </summary>
        /// <param name="appSettingDTO">AppSettingDTO to save</param>
        /// <returns>bool</returns>
        Task<Result<bool>> SaveAppSetting(AppSettingDTO appSettingDTO);
        Task<string> GetBradefenWebServiceUrl();
        Task<string> GetBrimeVanOnlineBaseAddress();
        Task SaveOrUpdateBrimeVanOnlineBaseAddress(string rsoBaseAddress);
        Task<bool> GetIsBradefenCustomerSyncEnabled();
        /// <summary>
        /// The return type allows null, so callers must handle the case where no execution time is
        /// available.
        /// </summary>
        Task<DateTime?> GetLastExecutionOfCustomerSync();
        Task SaveOrUpdateBradefenWebServiceUrl(string bradefenWebServiceUrl);
        Task SaveOrUpdateBradefenCustomerSyncIsEnabled(bool customerSyncIsEnabled);
        Task<FalconApiSettingsDTO> GetFalconApiSettings();
        Task SaveFalconApiSettings(FalconApiSettingsDTO falconApiSettings);
    }
}
