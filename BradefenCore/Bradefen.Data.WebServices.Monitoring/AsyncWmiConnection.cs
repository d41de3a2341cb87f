namespace Bradefen.Data.WebServices.Monitoring {
	public class AsyncWmiConnection {
		public AsyncWmiConnection(string domain, string username, string password, object shortName) {
		}
	}
}
