namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public interface ICheckResultDashboardTab {
	}
}
