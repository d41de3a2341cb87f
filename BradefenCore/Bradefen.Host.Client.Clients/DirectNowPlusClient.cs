namespace Bradefen.Host.Client.Clients {
	public class DirectNowPlusClient {
	}
}
