namespace Bradefen.Host.Client {
	public class IBradefenConnectionService {
	}
}
