using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;

namespace Bradefen.Data.Queries.Monitoring {
	public class GetCustomerStatisticByFilterRequest {
		public GetCustomerStatisticByFilterRequest(CustomerStatisticFilter filter) {
		}

		public string Ticket { get; set; }
	}
}
