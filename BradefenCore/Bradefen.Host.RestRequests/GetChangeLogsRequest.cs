namespace Bradefen.Host.RestRequests {
	public class GetChangeLogsRequest {
	}
}
