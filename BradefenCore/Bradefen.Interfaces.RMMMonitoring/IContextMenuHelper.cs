using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;

namespace Bradefen.Interfaces.RMMMonitoring {
	public interface IContextMenuHelper {
		Task ActivateServiceModeAsync(AssetManagementDeviceTreeInformationDTO device);

		Task AddOk(int? i3D);

		void AddUninstallBitdefenderJob(int? i3D);

		void AddUninstallGDataJob(int? i3D);

		bool CanStartTeamviewerSession(int teamviewerClientId);

		Task CleanOldCheckResults(int? i3D);

		void ConnectRdp(string displayText);

		void CreateMultipleSupRemoConfigs();

		Task DeactivateGDataPolicy(int? i3D);

		Task DeleteCheckResults(int? i3D);

		Task DeleteDevice(int? i3D);

		Task DoAbortRestart(int? i3D);

		void EditComment(int? customerI3D, int? i3D);

		void ElevateDeviceToServer(int? i3D, string shortName);

		void FastInventory(AssetManagementDeviceTreeInformationDTO device);

		Task InstallSupRemoRemoteAgent(int? i3D, int? customerI3D);

		void OpenDirectNowConnection(AssetManagementDeviceTreeInformationDTO device);

		Task OpenRestartPanelAsync(int? i3D);

		void RepairSupRemoControl(AssetManagementDeviceTreeInformationDTO device, object value1);

		Task<bool> SelectNewCustomer(AssetManagementDeviceTreeInformationDTO device);

		Task<bool> SelectSite(AssetManagementDeviceTreeInformationDTO device);

		void StartDirectNowPlusConnection(int? i3D);

		void StartRemoteControlSession(AssetManagementDeviceTreeInformationDTO device, object value1, SupRemoSettingsDTO supRemoSettings);

		void StartTeamviewerSession(int teamviewerClientId);
	}
}
