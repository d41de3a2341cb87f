/*
 * Connects the report-management screens to remote web service clients. Every method gets a fresh
 * typed client from ClientFactory.Instance, awaits one service call with ConfigureAwait(false),
 * and returns the outcome. Results come back in three shapes: a Result the service already
 * produced is passed through, some Response-based calls are unwrapped to their bare Entity or
 * ListData, and the rest are copied into a new Result whose State and Exception come from the
 * response's ProcessingStatus. The class holds no fields, so its methods can be called in any
 * order. GetParameterTable alone chains two service calls, resolving the logged-in employee before
 * asking for the table.
 */
#region

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Data.DTO.ReportEngine;
using Bradefen.Data.Entities.ReportEngine;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.BL.Administration;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;
using TaldaLia.Bradefen.WebServices.Entities.Host;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;
using DocuBoard.Common;

#endregion

namespace DocuBoard.WPF.Implementations.ReportEngine
{
    /// <summary>
    /// Has no state of its own, so one instance can serve concurrent callers as far as this code
    /// goes; each call builds its own client rather than sharing one.
    /// </summary>
    public class ReportManagementConnector : IReportManagementConnector
    {
        public async Task<Result<IList<ReportGroupDTO>>> GetReportGroupDTOComplete()
        {
            // ConfigureAwait(false) lets the continuation run off the WPF dispatcher thread, so
            // callers must marshal back to the UI thread themselves before touching controls.
            return await ClientFactory.Instance.CreateClient<IReportGroupDTOClient>()
                .GetReportGroupDTO().ConfigureAwait(false);
        }


        public async Task<Result<IList<ReportToGroupSmallDTO>>> ReportsToGroupsSmallComplete()
        {
            return await ClientFactory.Instance.CreateClient<IReportToGroupSmallDTOClient>()
                .LoadAllReportsToGroups().ConfigureAwait(false);
        }

        public async Task<IList<AppRightPreviewDTO>> CurrentUserAppRights()
        {
            // Only ListData is returned; the response's ProcessingStatus is dropped, so a caller
            // cannot tell a failed call from an empty set of rights.
            Response<AppRightPreviewDTO> response = await ClientFactory.Instance.CreateClient<IPortalAccessClient>()
                .GetCurrentUserAppRights().ConfigureAwait(false);
            return response.ListData;
        }

        public async Task<EmployeePreviewDTO> GetCurrenUser()
        {
            // Uses the same service call as GetEmployeeID but returns the whole Entity, which may
            // be null when no employee is resolved, instead of reading DataID from it.
            Response<EmployeePreviewDTO> response = await ClientFactory.Instance.CreateClient<IEmployeesClient>()
                .GetLoggedInEmployee().ConfigureAwait(false);
            return response.Entity;
        }

        public async Task<IList<EmployeePreviewDTO>> GetActiveEmployees()
        {
            // Like CurrentUserAppRights, this returns only ListData and passes on no status or
            // server exception.
            Response<EmployeePreviewDTO> response = await ClientFactory.Instance.CreateClient<IEmployeesClient>()
                .GetActiveEmployees().ConfigureAwait(false);
            return response.ListData;
        }

        public async Task<Result> CopyPrinterSetting(List<int> settingsIDs, int targetEmployeeID)
        {
            // Hands the settings IDs and the target employee straight to the service; any check on
            // empty lists or unknown IDs is left to the server.
            return await ClientFactory.Instance.CreateClient<IReportDataSettingsDTOClient>()
                .CopyPrinterSetting(settingsIDs, targetEmployeeID).ConfigureAwait(false);
        }

        public async Task<Result<int>> GetLicenseCustomerNumber()
        {
            return await ClientFactory.Instance.CreateClient<ILicenseClient>().GetCustomerNumber().ConfigureAwait(false);
        }

        public async Task<Result> DeletePrintSettings(int reportID, int reportToGroupID = 0,
            List<int> settingsIDs = null)
        {
            // A null list becomes an empty one, so the client always receives a list object.
            // Called as DeletePrintSettings(5), it sends an empty list, report 5 and
            // reportToGroupID 0.
            settingsIDs ??= new List<int>();
            return await ClientFactory.Instance.CreateClient<IReportDataSettingsDTOClient>()
                .DeletePrinterSetting(settingsIDs, reportID, reportToGroupID).ConfigureAwait(false);
        }

        public async Task<Result<IList<ReportSettingsListDTO>>> LoadPrintSettingsList()
        {
            return await ClientFactory.Instance.CreateClient<IReportDataSettingsDTOClient>()
                .LoadReportDataSettings().ConfigureAwait(false);
        }

        public async Task<Result<int>> ReportEngineSaveQuery(ReportDataQueryDTO query, int reportDataID)
        {
            // The returned int comes from the service; it is the value callers get in place of the
            // query they passed in, with reportDataID naming the report it belongs to.
            return await ClientFactory.Instance.CreateClient<IReportDataQueriesClient>()
                .SaveReportDataQuery(query, reportDataID).ConfigureAwait(false);
        }


        public async Task<Result<ReportDataDTO>> CreateLinkReportComplete(int reportID, int groupID, int sourceReportToGroupID)
        {
            // Forwards the source link as sourceReportToGroupID next to the target groupID; the
            // returned Result carries the ReportDataDTO the service built.
            return await ClientFactory.Instance.CreateClient<IReportDataDTOClient>()
                .CreateLinkReport(reportID, groupID, sourceReportToGroupID).ConfigureAwait(false);
        }

                
        public async Task<Result<List<int>>> SaveReportData(ReportDataDTO report)
        {
            // Unlike the other save calls, this one yields a list of ints from the service rather
            // than a single int.
            return await ClientFactory.Instance.CreateClient<IReportDataDTOClient>()
                .StoreReportData(report).ConfigureAwait(false);
        }

        public async Task<IList<EmployeePreviewDTO>> GetAllEmployees()
        {
            // Calls GetEmployeesForReportData, a different service call from GetActiveEmployees,
            // and like it returns only ListData with no status.
            Response<EmployeePreviewDTO> response = await ClientFactory.Instance.CreateClient<IEmployeesClient>()
                .GetEmployeesForReportData().ConfigureAwait(false);
            return response.ListData;
        }


        public async Task<Result> ReportEngineSaveGroupExportDaten(int groupID, bool active, string path, string fileName)
        {
            // The active flag, path and file name are sent as given; this method does not check
            // them.
            return await ClientFactory.Instance.CreateClient<IReportGroupDTOClient>()
                .SaveGroupExportDaten(groupID, active, path, fileName).ConfigureAwait(false);
        }

        public async Task<Result<int>> ReportEngineSaveSettings(ReportDataSettingsDTO settingsDTO)
        {
            return await ClientFactory.Instance.CreateClient<IReportDataSettingsDTOClient>()
                .StoredataSettings(settingsDTO).ConfigureAwait(false);
        }

        /// <summary>
        /// Callers can use the int this returns as the reportToGroupID taken by DeletePrintSettings
        /// and GetCompleteReportToGroupSettings.
        /// </summary>
        public async Task<Result<int>> GetReportToGroupID(int groupID, int reportDataID)
        {
            return await ClientFactory.Instance.CreateClient<IReportDataDTOClient>()
                .GetReportToGroupID(groupID, reportDataID).ConfigureAwait(false);
        }       

        
        public async Task<int> GetEmployeeID()
        {
           var employee= await ClientFactory.Instance.CreateClient<IEmployeesClient>()
                .GetLoggedInEmployee().ConfigureAwait(false);

           // Reads employee.Entity without checking the processing status, so if the logged-in
           // employee can't be resolved this throws instead of returning a failed result.
           return employee.Entity.DataID;
        }

        public async Task<Result<ReportDataDTO>> CreateCopyReportComplete(int reportID, string reportName, int groupID, int sourceReportToGroupID)
        {
            // The service answers with a Response, so it is turned into a Result below rather than
            // returned directly.
            Response<ReportDataDTO> response = await ClientFactory.Instance.CreateClient<IReportDataDTOClient>()
                .CreateCopyReport(reportID, reportName, groupID, sourceReportToGroupID).ConfigureAwait(false);

            // Builds a Result from the Response: Entity becomes the value, ToProcessingState maps
            // ProcessingStatus to State, and ServerException is copied so callers can inspect a
            // server-side failure.
            return new Result<ReportDataDTO>(response.Entity)
            {
                State = response.ProcessingStatus.ToProcessingState(),
                Exception = response.ProcessingStatus.ServerException
            };
        }


        public async Task<Result> DeactivatePortalReport(ReportVersionDataEntity reportVersionDataEntity, string groupGuid)
        {
            // Takes the whole ReportVersionDataEntity plus a group GUID as a string, unlike
            // SetReportAsDeactivated, which works with integer IDs.
            return await ClientFactory.Instance.CreateClient<IPortalAccessClient>()
                .DeactivatePortalReport(reportVersionDataEntity, groupGuid).ConfigureAwait(false);
        }

        public async Task<Result> MoveReportDataToGroup(int reportDataID, int sourceGroupID, int targetGroupID)
        {
            // Forwards to the client's CopyReportDataItem with source and target group IDs in that
            // order.
            return await ClientFactory.Instance.CreateClient<IReportDataDTOClient>()
                .CopyReportDataItem(reportDataID, sourceGroupID, targetGroupID).ConfigureAwait(false);
        }

        public async Task<Result> SaveFastreportParameters(List<ReportDataParameterDTO> frParameters)
        {
            // The parameter list is passed through unchanged; an empty list still makes one
            // service call.
            return await ClientFactory.Instance.CreateClient<IReportDataParameterClient>()
                .StoreFastreportParameters(frParameters).ConfigureAwait(false);
        }

        public async Task<Result> UploadReportToPortal(int reportID, int groupID)
        {
            // Goes through IReportVersionDataClient, the same client used by DeleteReport and the
            // activation calls, rather than IReportDataDTOClient.
            return await ClientFactory.Instance.CreateClient<IReportVersionDataClient>()
                .UploadReportToPortal(reportID, groupID).ConfigureAwait(false);
        }

        public async Task<Result> SaveDefaultReportsToGroup(ReportDefaultToGroupDTO defaultReportsToGroup)
        {
            return await ClientFactory.Instance.CreateClient<IReportDefaultToGroupDTOClient>()
                .StoreDefaultReportsToGroup(defaultReportsToGroup).ConfigureAwait(false);
        }

        public async Task<Result> UpdateFastreport(ReportDataDTO reportData, string report)
        {
            // The report content goes as a string next to its ReportDataDTO; this method neither
            // parses nor checks it.
            return await ClientFactory.Instance.CreateClient<IReportDataDTOClient>()
                .UpdateFastreport(reportData, report).ConfigureAwait(false);
        }

        public async Task<Result> ReportEngineDeleteQuery(int queryID)
        {
            return await ClientFactory.Instance.CreateClient<IReportDataQueriesClient>()
                .DeleteReportDataQuery(queryID).ConfigureAwait(false);
        }

        /// <summary>
        /// groupGuid is a Guid here, whereas DeactivatePortalReport takes the group as a string.
        /// </summary>
        public async Task<Result<byte[]>> GetReportPdfStream(int reportID, Guid groupGuid,
            List<ReportGroupParameterDTO> parametersDTO)
        {
            Response<byte[]> response = await ClientFactory.Instance.CreateClient<ICreateReportClient>()
                .GeneratePdfReport(reportID, groupGuid, parametersDTO).ConfigureAwait(false);
            // The PDF bytes are in Entity; when the call fails they may be absent, so callers
            // should check State before using the bytes.
            return new Result<byte[]>(response.Entity)
            {
                State = response.ProcessingStatus.ToProcessingState(),
                Exception = response.ProcessingStatus.ServerException
            };
        }

        /// <summary>
        /// The statement and its parameters travel as raw strings, and the query's output comes
        /// back as a single string in Entity.
        /// </summary>
        public async Task<Result<string>> ReportEngineExecuteQuery(string statement, string parameters)
        {
            Response<string> response = await ClientFactory.Instance.CreateClient<ICreateReportClient>()
                .ExecuteReportEngineQuery(statement, parameters).ConfigureAwait(false);

            return new Result<string>(response.Entity)
            {
                State = response.ProcessingStatus.ToProcessingState(),
                Exception = response.ProcessingStatus.ServerException
            };

        }

        public async Task<Result<string>> GetParameterTable(ReportGroupDTO groupDTO)
        {
            // Runs first because the parameter table is requested for a user ID. If the logged-in
            // employee cannot be resolved, the exception raised there leaves this method before
            // any table request is made.
            int userId = await GetEmployeeID().ConfigureAwait(false);

            // Only groupDTO.ID is sent, so groupDTO must not be null.
            Response<string> response = await ClientFactory.Instance.CreateClient<ICreateReportClient>()
                .GetParameterTable(groupDTO.ID, userId).ConfigureAwait(false);
            return new Result<string>(response.Entity)
            {
                State = response.ProcessingStatus.ToProcessingState(),
                Exception = response.ProcessingStatus.ServerException
            };
        }

        public async Task<Result<IList<ReportDataParameterDTO>>> GetReportDataParameters(int reportGroupToReportDataID, int userID)
        {
            // Unlike GetParameterTable, the caller supplies userID here, so no extra lookup of the
            // logged-in employee happens.
            Response<ReportDataParameterDTO> response =
                await ClientFactory.Instance.CreateClient<ICreateReportClient>()
                    .GetReportStandardParameters(reportGroupToReportDataID, userID).ConfigureAwait(false);
            // Wraps ListData rather than Entity, because this service call returns a list.
            return new Result<IList<ReportDataParameterDTO>>(response.ListData)
            {
                State = response.ProcessingStatus.ToProcessingState(),
                Exception = response.ProcessingStatus.ServerException
            };
        }

        public async Task<Result<IList<ReportDataSettingsDTO>>> GetCompleteReportToGroupSettings(int reportToGroupID)
        {
            // Returns every settings record for one reportToGroupID, with status and server
            // exception carried over the same way as the other wrapped calls.
            Response<ReportDataSettingsDTO> response = await ClientFactory.Instance
                .CreateClient<IReportDataSettingsDTOClient>()
                .GetCompleteReportToGroupSettings(reportToGroupID).ConfigureAwait(false);
            return new Result<IList<ReportDataSettingsDTO>>(response.ListData)
            {
                State = response.ProcessingStatus.ToProcessingState(),
                Exception = response.ProcessingStatus.ServerException
            };
        }

        public async Task<Result> ReportEngineSaveParameters(string parameters, List<ReportGroupParameterDTO> parametersGroup)
        {
            // The parameters string and the group parameter list are sent together in one call.
            return await ClientFactory.Instance.CreateClient<IReportGroupParameterClient>()
                .SaveReportParameters(parameters, parametersGroup).ConfigureAwait(false);
        }

        public async Task<Result> RenameReport(int reportID, string newName)
        {
            return await ClientFactory.Instance.CreateClient<IReportDataDTOClient>().RenameReport(reportID, newName)
                .ConfigureAwait(false);
        }

        public async Task<Result<ReportDataDTO>> GetReportDataByI3D(int reportDataI3D)
        {
            // Same wrapping as CreateCopyReportComplete, so a failed lookup shows up in State and
            // Exception, not as a thrown error.
            Response<ReportDataDTO> response = await ClientFactory.Instance.CreateClient<IReportDataDTOClient>()
                .GetReportDataByI3D(reportDataI3D).ConfigureAwait(false);
            return new Result<ReportDataDTO>(response.Entity)
            {
                State = response.ProcessingStatus.ToProcessingState(),
                Exception = response.ProcessingStatus.ServerException
            };
        }

        public async Task<Result> DeleteReport(int reportID, int? groupID)
        {
            // groupID is nullable and is forwarded as given; what null means is decided by the
            // service.
            return await ClientFactory.Instance.CreateClient<IReportVersionDataClient>()
                .DeleteReport(reportID, groupID).ConfigureAwait(false);
        }

        public async Task<Result<IList<ReportVersionDataEntity>>> GetPortalReportPreviews()
        {
            return await ClientFactory.Instance.CreateClient<IReportVersionDataClient>().GetPortalReports()
                .ConfigureAwait(false);
        }

        public async Task<Result> SetReportAsActivated(int reportID, int groupID)
        {
            return await ClientFactory.Instance.CreateClient<IReportVersionDataClient>()
                .ReportSetActivated(reportID, groupID).ConfigureAwait(false);
        }

        /// <summary>
        /// lastReport is forwarded unchanged, together with every group ID in the list, as one
        /// call.
        /// </summary>
        public async Task<Result> SetReportAsDeactivated(int reportID, List<int> groupIDs, bool lastReport)
        {
            return await ClientFactory.Instance.CreateClient<IReportVersionDataClient>()
                .SetReportAsDeactivated(reportID, groupIDs, lastReport).ConfigureAwait(false);
        }
    }
}
