using System.Threading.Tasks;

namespace Bradefen.Interfaces.BL {
	public interface IGiveAutomateDashboardData {
		Task GetAutoReports();

		Task GetAutoResponseOffersAmount();

		Task GetAutoTicketTasks();

		Task GetAutoTicketsAmount();

		Task GetCustomersWithOpenPositionsCount();

		Task GetCustomersWithOpenPositionsTotalEuro();

		Task GetProcessingStatus();

		Task GetReportsStatus();

		Task GetSalesStatus();

		Task SendCustomersWithOpenPositionsPaymentRequest();

		Task<Result> SetProcessingStatus(bool processingActive);

		Task<Result> SetSalesStatus(bool salesActive);

		void ShowErrorMessage(object message);
	}
}
