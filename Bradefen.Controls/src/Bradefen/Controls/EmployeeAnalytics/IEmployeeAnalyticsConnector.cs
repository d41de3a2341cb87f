using Bradefen.BusinessLogic.Administration.Company;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Data.WebServices;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.BranchArea;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Mail;
using Bradefen.Interfaces.ReportEngine;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradefen.Controls.EmployeeAnalytics
{
    /// <summary>
    /// Employee analytics connector.
    /// </summary>
    public interface IEmployeeAnalyticsConnector
    {
        /// <summary>
        /// Gets a list of branches.
        /// </summary>
        /// <param name="filter">Filter.</param>
        /// <returns>Result with list of branches data.</returns>
        Task<Result<IList<BranchPreviewDTO>>> GetBranchListAsync(BranchFilter filter);

        /// <summary>
        /// Gets employee departments async.
        /// </summary>
        /// <returns>List of employee departments.</returns>
        Task<Result<IList<EmployeeDepartmentDTO>>> GetEmployeeDepartmentsAsync();

        /// <summary>
        /// Gets employee previews.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The employee previews.</returns>
        Task<Result<IList<EmployeePreviewDTO>>> GetEmployeePreviewsAsync(EmployeeFilter filter);

        /// <summary>
        /// Gets employee department assignments async.
        /// </summary>
        /// <param name="departmentI3D">The department i3D.</param>
        /// <returns>List of employee department assignments.</returns>
        Task<Result<IList<EmployeeDepartmentAssignmentDTO>>> GetEmployeeDepartmentAssignmentsAsync(int departmentI3D);

        /// <summary>
        /// Gets a list of report groups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A list of report groups.</returns>
        Task<Response<ReportGroupDTO>> GetReportGroups(GetReportsRequest request);

        /// <summary>
        /// Gets report pdf stream.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The report pdf stream.</returns>
        Task<Response<byte[]>> GetReportPdfStream(GetReportPdfStreamRequest request);
        /// <summary>
        /// Prints an already prepared report. Either the report GUID or the nullable report I3D
        /// identifies the report. The print data normally comes from GetReportForPrintingAsync,
        /// which has to be awaited first.
        /// </summary>
        Task<Result> PrintReport(ReportPrintDataDTO reportPrintData, string reportGuid, int? reportI3D);
        /// <summary>
        /// Loads the print data for a report. The result is meant to be handed unchanged to
        /// PrintReport.
        /// </summary>
        Task<Result<ReportPrintDataDTO>> GetReportForPrintingAsync(GetReportForPrintingRequest request);
        /// <summary>
        /// Sends a mail with the given recipient, CC and BCC collections, body and attachments.
        /// When showDialog is true the mail is shown to the user before sending. The bool result
        /// reports whether the mail went out; it carries no error detail, unlike the Result
        /// returned by the other members.
        /// </summary>
        Task<bool> SendMail(BradefenMailAddressCollection recipients, BradefenMailAddressCollection recipientsCC, BradefenMailAddressCollection recipientsBCC, string subject, BradefenMailBody body, BradefenMailAttachmentCollection attachments, bool showDialog);

        /// <summary>
        /// Gets rights from current user async.
        /// </summary>
        /// <returns>List of app user rights.</returns>
        Task<Result<IList<AppRightPreviewDTO>>> GetRightsFromCurrentUserAsync();

        /// <summary>
        /// Gets current user.
        /// </summary>
        /// <returns>The current user.</returns>
        Task<Result<EmployeePreviewDTO>> GetCurrentUserAsync();
    }
}
