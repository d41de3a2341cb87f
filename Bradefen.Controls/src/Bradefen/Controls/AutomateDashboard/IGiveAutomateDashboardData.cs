using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Controls.AutomateDashboard.Data;
using Bradefen.Interfaces.BL;

namespace Bradefen.Controls.AutomateDashboard
{
    /// <summary>
    /// Supplies the automation dashboard: the on/off state of sales, processing and reports, the
    /// day's figures, and the list of automatic tasks and reports.
    /// </summary>
    public interface IGiveAutomateDashboardData
    {
        Task<Result<bool>> GetSalesStatus();

        Task<Result> SetSalesStatus(bool salesActive);

        Task<Result<bool>> GetProcessingStatus();

        Task<Result> SetProcessingStatus(bool processingActive);

        Task<Result<bool>> GetReportsStatus();

        Task<Result> SetReportsStatus(bool reportsActive);

        Task<Result<int>> GetAutoResponseOffersAmount();

        Task<Result<int>> GetCustomersWithOpenPositionsCount();

        Task<Result<decimal>> GetCustomersWithOpenPositionsTotalEuro();

        Task<Result<int>> GetAutoTicketsAmount();

        Task<Result<List<AutomateTask>>> GetAutoTicketTasks();

        Task<Result<List<AutomateReport>>> GetAutoReports();

        Task<Result> SendCustomersWithOpenPositionsPaymentRequest();

        void ShowErrorMessage(string message);
    }
}
