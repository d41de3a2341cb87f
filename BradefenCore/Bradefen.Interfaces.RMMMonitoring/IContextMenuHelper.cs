using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;

namespace Bradefen.Interfaces.RMMMonitoring {
	public interface IContextMenuHelper {
		Task ActivateServiceModeAsync(object deviceTreeItem);

		Task AddOk(object i3D);

		void AddUninstallBitdefenderJob(object i3D);

		void AddUninstallGDataJob(object i3D);

		bool CanStartTeamviewerSession(int teamviewerClientId);

		Task CleanOldCheckResults(object i3D);

		void ConnectRdp(string deviceName);

		void CreateMultipleSupRemoConfigs();

		Task DeactivateGDataPolicy(object i3D);

		Task DeleteCheckResults(object i3D);

		object DeleteDevice(object i3D);

		Task DoAbortRestart(object i3D);

		void EditComment(int? customerI3D, int? i3D);

		void ElevateDeviceToServer(int? i3D, string shortName);

		void FastInventory(object deviceTreeItem);

		Task InstallSupRemoRemoteAgent(int? deviceI3D, int? customerI3D);

		void OpenDirectNowConnection(AssetManagementDeviceTreeInformationDTO device);

		Task OpenRestartPanelAsync(object i3D);

		void RepairSupRemoControl(object deviceTreeItem, SupRemoInformationDTO supRemoInformation);

		Task<bool> SelectNewCustomer(object deviceTreeItem);

		Task<bool> SelectSite(object deviceTreeItem);

		void StartDirectNowPlusConnection(int? i3D);

		void StartRemoteControlSession(AssetManagementDeviceTreeInformationDTO device, object value1, SupRemoSettingsDTO supRemoSettings);

		void StartTeamviewerSession(int teamviewerClientId);
	}
}
