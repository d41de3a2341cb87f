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

		Task<object> SetProcessingStatus(bool processingActive);

		Task<object> SetSalesStatus(bool salesActive);

		void ShowErrorMessage(object message);
	}
}
