namespace Bradefen.Interfaces.DocuBoard {
	public interface IInventoryLogger {
	}
}
