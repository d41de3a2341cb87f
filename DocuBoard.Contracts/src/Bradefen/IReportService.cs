using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Bradefen.Data.Webservices.ReportEngine;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Report groups and reports of the report engine, and reports rendered as PDF.
    /// </summary>
    public interface IReportService
    {
        Task<Result<List<ReportGroupDTO>>> GetReportGroupsComplete();

        Task<Result<List<ReportInfoV2DTO>>> GetReportsFromGroupV2(Guid groupGuid);

        Task<Result<MemoryStream>> CreateReportAsPdf(int reportId, DocumentationReportParameters parameters);
    }
}
