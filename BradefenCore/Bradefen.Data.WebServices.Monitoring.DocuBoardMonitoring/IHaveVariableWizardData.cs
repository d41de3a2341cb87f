namespace Bradefen.Data.WebServices.Monitoring.DocuBoardMonitoring {
	public interface IHaveVariableWizardData {
	}
}
