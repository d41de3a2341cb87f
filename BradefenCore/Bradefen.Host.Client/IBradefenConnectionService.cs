namespace Bradefen.Host.Client {
	public interface IBradefenConnectionService {
	}
}
