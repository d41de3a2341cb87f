namespace Bradefen.Data.Queries.Monitoring {
	public class GetCustomerStatisticByFilterRequest {
		public GetCustomerStatisticByFilterRequest(object filter) {
		}

		public string Ticket { get; set; }
	}
}
