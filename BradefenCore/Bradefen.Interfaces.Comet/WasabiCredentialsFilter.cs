namespace Bradefen.Interfaces.Comet {
	public class WasabiCredentialsFilter {
	}
}
