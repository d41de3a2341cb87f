namespace Bradefen.Interfaces.ReportEngine {
	public interface IEmployeeAnalyticsDialogManager {
		void ShowMessageBox(string value, object message, object oK);
	}
}
