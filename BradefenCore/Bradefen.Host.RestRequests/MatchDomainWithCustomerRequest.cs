namespace Bradefen.Host.RestRequests {
	public class MatchDomainWithCustomerRequest {
		public object CustomerI3D { get; set; }

		public string DomainName { get; set; }
	}
}
