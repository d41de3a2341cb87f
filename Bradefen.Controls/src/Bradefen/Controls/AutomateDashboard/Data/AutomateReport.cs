/*
 * Immutable customer-and-report name pair; each instance is one entry in the dashboard view
 * model's Reports collection.
 */
namespace Bradefen.Controls.AutomateDashboard.Data
{
    public class AutomateReport
    {
        public AutomateReport(string customerName, string reportName)
        {
            CustomerName = customerName;
            ReportName = reportName;
        }

        public string CustomerName { get; }

        public string ReportName { get; }
    }
}
