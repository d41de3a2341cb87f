namespace Bradefen.Data.Queries.Monitoring {
	public class CustomerStatisticFilter {
	}
}
