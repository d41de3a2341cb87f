namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public interface IHaveVariableWizardData {
	}
}
