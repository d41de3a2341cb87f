namespace Bradefen.Interfaces.ReportEngine {
	public interface IEmployeeAnalyticsDialogManager {
		void ShowMessageBox(string value, string message, object oK);
	}
}
