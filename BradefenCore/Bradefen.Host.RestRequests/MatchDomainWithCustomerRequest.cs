namespace Bradefen.Host.RestRequests {
	public class MatchDomainWithCustomerRequest {
	}
}
