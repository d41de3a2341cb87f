namespace Bradefen.Interfaces.DocuBoard.Device {
	public class WindowsUpdateJobFilter {
	}
}
