namespace Bradefen.Interfaces.DocuBoard.DataProtectionPrivacy {
	public class HandlingInstructionsFilter {
	}
}
