using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper
{
    /// <summary>
    /// The device actions that the device menus of the inventory tree, the monitoring tree, the
    /// monitoring dashboards and the DirectNow tab share.
    /// </summary>
    public interface IContextMenuHelper
    {
        Task ActivateServiceModeAsync(AssetManagementDeviceTreeInformationDTO device);

        /// <summary>
        /// Sets the device's check results to OK.
        /// </summary>
        Task AddOk(int? deviceI3D);

        Task AddUninstallBitdefenderJob(int? deviceI3D);

        Task AddUninstallGDataJob(int? deviceI3D);

        Task DeactivateGDataPolicy(int? deviceI3D);

        bool CanStartTeamviewerSession(int? teamviewerClientId);

        void StartTeamviewerSession(int? teamviewerClientId);

        Task CleanOldCheckResults(int? deviceI3D);

        Task DeleteCheckResults(int? deviceI3D);

        void ConnectRdp(string hostName);

        Task CreateMultipleSupRemoConfigs();

        /// <summary>
        /// Deletes the device after the user confirmed; null when the user did not.
        /// </summary>
        Task<Result> DeleteDevice(int? deviceI3D);

        Task DoAbortRestart(int? deviceI3D);

        Task OpenRestartPanelAsync(int? deviceI3D);

        Task EditComment(int? customerI3D, int? deviceI3D);

        Task ElevateDeviceToServer(int? deviceI3D, string shortName);

        /// <summary>
        /// Asks the device's agent for an inventory now.
        /// </summary>
        Task FastInventory(AssetManagementDeviceTreeInformationDTO device);

        Task InstallSupRemoRemoteAgent(int? deviceI3D, int? customerI3D);

        Task OpenDirectNowConnection(AssetManagementDeviceTreeInformationDTO device);

        Task StartDirectNowPlusConnection(int? deviceI3D);

        Task RepairSupRemoControl(AssetManagementDeviceTreeInformationDTO device, SupRemoInformationDTO supRemoInformation);

        Task StartRemoteControlSession(AssetManagementDeviceTreeInformationDTO device, SupRemoInformationDTO supRemoInformation, SupRemoSettingsDTO supRemoSettings);

        /// <summary>
        /// Lets the user move the device to another site; true when it was moved, null when the
        /// dialog was closed without an answer.
        /// </summary>
        Task<bool?> SelectSite(AssetManagementDeviceTreeInformationDTO device);

        /// <summary>
        /// Lets the user move the device to another customer; true when it was moved.
        /// </summary>
        Task<bool?> SelectNewCustomer(AssetManagementDeviceTreeInformationDTO device);
    }
}
