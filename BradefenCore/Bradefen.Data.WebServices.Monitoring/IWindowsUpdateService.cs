using System.Threading;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;

namespace Bradefen.Data.WebServices.Monitoring {
	public interface IWindowsUpdateService {
		Task DeleteWindowsUpdateJobsByFilter(WindowsUpdateJobFilter value);

		Task DeleteWindowsUpdatePolicyAssignmentsByI3Ds(global::System.Collections.Generic.List<int> value);

		Task GetAllWindowsUpdatePolicyTemplates();

		Task GetDistinctWindowsUpdates();

		Task GetFilteredUpdateDeviceData(FilteredWindowsUpdateRequest currentFilter, CancellationToken token);

		Task GetWindowsCategoriesByFilter(WindowsUpdateCategoryFilter value);

		Task GetWindowsUpdateDeviceInformationByFilter(WindowsUpdateDeviceInformationFilter value);

		Task GetWindowsUpdateDeviceInformationCountByFilter(FilteredWindowsUpdateRequest currentFilter, CancellationToken token);

		Task GetWindowsUpdateHistoriesByFilter(WindowsUpdateHistoryFilter value);

		Task GetWindowsUpdateJobsByFilter(WindowsUpdateJobFilter value);

		Task GetWindowsUpdatePoliciesByFilter(WindowsUpdatePolicyFilter value);

		Task GetWindowsUpdatePolicyAssignmentsByFilter(WindowsUpdatePolicyFilter value);

		Task SaveOrUpdateWinUpdateJobs(global::System.Collections.Generic.List<WindowsUpdateJobDTO> jobs);

		Task SaveOrUpdateWindowsUpdatePolicyAssignments(global::System.Collections.Generic.List<WindowsUpdatePolicyAssignmentDTO> assignmentsToSave);

		Task SetWindowsUpdateHistoriesToHidden(global::System.Collections.Generic.List<long> idsToChangeHidden);
	}
}
