using System.Threading.Tasks;

namespace Bradefen.Interfaces.BL {
	public interface IReportManagementConnector {
		Task CopyPrinterSetting(global::System.Collections.Generic.List<int> iDs, int key);

		Task<global::System.Collections.Generic.List<object>> CurrentUserAppRights();

		Task DeletePrintSettings(int value, int value1, global::System.Collections.Generic.List<int> iDs);

		Task<global::System.Collections.Generic.List<object>> GetActiveEmployees();

		Task GetCurrenUser();

		Task LoadPrintSettingsList();
	}
}
