namespace Bradefen.Interfaces.Comet {
	public class CometClientsFilter {
	}
}
