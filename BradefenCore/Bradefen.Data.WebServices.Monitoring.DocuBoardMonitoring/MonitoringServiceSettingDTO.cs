namespace Bradefen.Data.WebServices.Monitoring.DocuBoardMonitoring {
	public class MonitoringServiceSettingDTO {
	}
}
