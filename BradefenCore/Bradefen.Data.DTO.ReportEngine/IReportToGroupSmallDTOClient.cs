namespace Bradefen.Data.DTO.ReportEngine {
	public interface IReportToGroupSmallDTOClient {
	}
}
