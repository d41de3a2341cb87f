namespace Bradefen.Interfaces.BL.Administration {
	public interface IReportDataDTOClient {
	}
}
