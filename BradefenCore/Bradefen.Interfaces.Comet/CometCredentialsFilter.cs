namespace Bradefen.Interfaces.Comet {
	public class CometCredentialsFilter {
	}
}
