/*
 * Builds documentation reports. Three overloads create and display a report for a customer
 * preview, a customer with order, or a checklist, while CreateReport only produces the report as a
 * stream.
 */
using System.IO;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Implementations;

namespace DocuBoard.WPF.Abstractions
{
    public interface IReportManager
    {
        /// <summary>
        /// The optional parameterAction lets the caller adjust the report parameters, and
        /// reportGroupFilter defaults to All.
        /// </summary>
        Task CreateAndShowReport(CustomerPreviewDTO customer, System.Action<DocumentationReportParameters> parameterAction = null, ReportGroupFilter reportGroupFilter = ReportGroupFilter.All);

        Task CreateAndShowReport(CustomerWithOrder customer, System.Action<DocumentationReportParameters> parameterAction = null, ReportGroupFilter reportGroupFilter = ReportGroupFilter.All);

        /// <summary>
        /// Returns the generated report in a Result instead of displaying it, selected by I3D and
        /// name for the given customer I3D.
        /// </summary>
        Task<Result<MemoryStream>> CreateReport(int reportI3D, string reportName, int customerI3D, System.Action<DocumentationReportParameters> parameterAction = null);

        Task CreateAndShowReport(RBChecklistDTO checklist, System.Action<DocumentationReportParameters> parameterAction = null);
    }
}
