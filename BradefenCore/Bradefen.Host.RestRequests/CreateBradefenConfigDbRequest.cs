namespace Bradefen.Host.RestRequests {
	public class CreateBradefenConfigDbRequest {
	}
}
