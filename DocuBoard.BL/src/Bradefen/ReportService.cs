/*
 * Builds and fetches reports from the Bradefen report web service, which every public method
 * reaches through the shared ConnectionGenericRestfulService instance, adding the current
 * TicketManager ticket when it builds the request itself. The two documentation-report methods
 * follow the same order: load a report group, fill its parameter list from
 * DocumentationReportParameters, send that list with the fixed documentation group GUID to get PDF
 * bytes, then either write the bytes to a file or wrap them in a stream. Each step returns early
 * with the failing result, so later steps run only after success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Host.RestRequests;
using Bradefen.Host.Messages;
using Bradefen.Data.Webservices.ReportEngine;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Holds no instance state; every call reads the ticket and connection from shared singletons
    /// at call time.
    /// </summary>
    public class ReportService : IReportService
    {
        public static readonly Guid DocumentationGroupGuid = Guid.Parse("65AA6DD5-53C1-4DB0-A543-BE2A96F47DED");
        public static readonly Guid DalrotiaGroupGuid = Guid.Parse("daf200b3-c13c-4199-8037-6eba70a9360d");

        /// <summary>
        /// The idGuid argument is not part of the request; the result comes from the full group
        /// list converted by ToSingleResult.
        /// </summary>
        public async Task<Result<ReportGroupDTO>> GetReportGroup(Guid idGuid)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.GetReportGroupsComplete(new Request { Ticket = TicketManager.Ticket }));

            return response.ToSingleResult();
        }

        public async Task<Result<ReportGroupDTO>> GetDocumentationReportGroup()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.GetReportGroupsComplete(new Request { Ticket = TicketManager.Ticket }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// Sends the caller's request as built, with the JSON content type, and adds no ticket of
        /// its own.
        /// </summary>
        public async Task<Result<byte[]>> GetReportAsPdf(GetReportPdfStreamRequest request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.GetReportPdfStream(request),
                ContentType.Json);

            return response.ToSingleResult();
        }

        public async Task<Result<List<ReportGroupDTO>>> GetReportGroupsComplete()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.GetReportGroupsComplete(new Request { Ticket = TicketManager.Ticket }));

            return response.ToResult();
        }

        public async Task<Result<List<ReportInfoV2DTO>>> GetReportsFromGroupV2(Guid groupGuid)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.GetReportInfoListByGroupV2(new Request { Ticket = TicketManager.Ticket }, TicketManager.Ticket, groupGuid));

            return response.ToResult();
        }


        public async Task<Result> SaveDocumentationReportAsPdf(int reportId, string path, DocumentationReportParameters parameters)
        {
            // The group's Parameters list is filled below and then sent, so it has to be loaded
            // before the PDF request is built.
            var documentationGroup = await GetDocumentationReportGroup();
            if (documentationGroup.IsError)
                return documentationGroup;

            // Must run before Parameters.ToArray() below, because that array is a snapshot of the
            // list at that moment.
            SetParameterValues(documentationGroup.Data, parameters);

            var pdfBytes = await GetReportAsPdf(new GetReportPdfStreamRequest
            {
                GroupGuid = ReportService.DocumentationGroupGuid,
                ReportI3D = reportId,
                ParameterDTOs = documentationGroup.Data.Parameters.ToArray()
            });

            if (pdfBytes.IsError)
                return pdfBytes;

            // FileMode.Create replaces any existing file at path, and the file is only opened once
            // the PDF bytes have arrived.
            using (var stream = System.IO.File.Open(path, System.IO.FileMode.Create))
                await stream.WriteAsync(pdfBytes.Data, 0, pdfBytes.Data.Length);

            return Result.AsSuccess();
        }

        public async Task<Result<System.IO.MemoryStream>> CreateReportAsPdf(int reportId, DocumentationReportParameters parameters)
        {
            var documentationGroup = await GetDocumentationReportGroup();
            if (documentationGroup.IsError)
                return Result<System.IO.MemoryStream>.AsError(documentationGroup);

            SetParameterValues(documentationGroup.Data, parameters);

            var pdfBytes = await GetReportAsPdf(new GetReportPdfStreamRequest
            {
                GroupGuid = ReportService.DocumentationGroupGuid,
                ReportI3D = reportId,
                ParameterDTOs = documentationGroup.Data.Parameters.ToArray()
            });

            if (pdfBytes.IsError)
                return Result<System.IO.MemoryStream>.AsError(pdfBytes);

            // The stream wraps the returned byte array starting at position 0, and the caller is
            // responsible for disposing it.
            return Result<System.IO.MemoryStream>.AsSuccess(new System.IO.MemoryStream(pdfBytes.Data));
        }

        /// <summary>
        /// Changes the group DTO in place. Optional values are set only when they are non-null,
        /// which keeps nulls away from ToString in SetParameterValue. Each boolean switch is sent
        /// as "1" or "0".
        /// </summary>
        private void SetParameterValues(ReportGroupDTO documentationGroup, DocumentationReportParameters parameters)
        {
            SetParameterValue(documentationGroup.Parameters, "I3DAuftraggeber", parameters.CustomerI3D);
            if (parameters.DeviceI3D != null)
                SetParameterValue(documentationGroup.Parameters, "I3DGeraet", (parameters.DeviceI3D.Value));
            if (parameters.OrderNumber != null)
                SetParameterValue(documentationGroup.Parameters, "Auftragsnummer", (parameters.OrderNumber));
            if (parameters.SerialNumber != null)
                SetParameterValue(documentationGroup.Parameters, "Seriennummer", (parameters.SerialNumber));
            if (parameters.ChecklistI3D != null)
                SetParameterValue(documentationGroup.Parameters, "I3DChecklist", (parameters.ChecklistI3D));
            SetParameterValue(documentationGroup.Parameters, "ActiveDirectory", (parameters.ActiveDirectoryActive ? 1 : 0));
            SetParameterValue(documentationGroup.Parameters, "Snmp", (parameters.SnmpActive ? 1 : 0));
            SetParameterValue(documentationGroup.Parameters, "WindowsSystems", (parameters.WindowsSystemsActive ? 1 : 0));
            SetParameterValue(documentationGroup.Parameters, "Exchange", (parameters.ExchangeActive ? 1 : 0));
            SetParameterValue(documentationGroup.Parameters, "SqlServer", (parameters.SqlServerActive ? 1 : 0));
            SetParameterValue(documentationGroup.Parameters, "Iis", (parameters.IisActive ? 1 : 0));
            SetParameterValue(documentationGroup.Parameters, "Dhcp", (parameters.DhcpActive ? 1 : 0));
            SetParameterValue(documentationGroup.Parameters, "Dns", (parameters.DnsActive ? 1 : 0));
            // Sends a window covering the last seven days of local time, formatted as
            // day.month.year hours:minutes:seconds. DateTime.Now is read separately for the start
            // and the end of the window.
            SetParameterValue(documentationGroup.Parameters, "ModificationDateBegin", DateTime.Now.AddDays(-7).ToString("dd.MM.yyyy HH:mm:ss"));
            SetParameterValue(documentationGroup.Parameters, "ModificationDateEnd", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
        }
        /// <summary>
        /// Updates the first parameter whose ShortName matches exactly, using case-sensitive
        /// equality. If none matches, it appends a new parameter whose Name and ShortName are both
        /// the given key, so calling it twice with the same key changes one entry instead of adding
        /// a second.
        /// </summary>
        private void SetParameterValue(List<ReportGroupParameterDTO> parameters, string parameterShortName, object value)
        {
            var param = parameters.FirstOrDefault(f => f.ShortName == parameterShortName);
            if (param == null)
            {
                param = new ReportGroupParameterDTO
                {
                    Name = parameterShortName,
                    ShortName = parameterShortName
                };
                parameters.Add(param);
            }
            // Parameter values are sent as strings, so for example an int flag of 1 becomes "1".
            param.Value = value.ToString();
        }
    }
}
