using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.Entities.ReportEngine;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;

namespace Bradefen.Controls.Reports.ReportManagement.Interfaces
{
    /// <summary>
    /// The report engine's data access; the host application implements it against its services.
    /// </summary>
    public interface IReportManagementConnector
    {
        Task<Result<IList<ReportGroupDTO>>> GetReportGroupDTOComplete();

        Task<Result<IList<ReportToGroupSmallDTO>>> ReportsToGroupsSmallComplete();

        Task<IList<AppRightPreviewDTO>> CurrentUserAppRights();

        Task<EmployeePreviewDTO> GetCurrenUser();

        Task<IList<EmployeePreviewDTO>> GetActiveEmployees();

        Task<Result> CopyPrinterSetting(List<int> settingsIDs, int targetEmployeeID);

        Task<Result<int>> GetLicenseCustomerNumber();

        Task<Result> DeletePrintSettings(int reportID, int reportToGroupID = 0, List<int> settingsIDs = null);

        Task<Result<IList<ReportSettingsListDTO>>> LoadPrintSettingsList();

        Task<Result<int>> ReportEngineSaveQuery(ReportDataQueryDTO query, int reportDataID);

        Task<Result<List<int>>> SaveReportData(ReportDataDTO report);

        Task<Result> MoveReportDataToGroup(int reportDataID, int sourceGroupID, int targetGroupID);

        Task<Result> ReportEngineSaveGroupExportDaten(int groupID, bool active, string path, string fileName);

        Task<Result<int>> ReportEngineSaveSettings(ReportDataSettingsDTO settingsDTO);

        Task<Result<int>> GetReportToGroupID(int groupID, int reportDataID);

        Task<Result> DeactivatePortalReport(ReportVersionDataEntity reportVersionDataEntity, string groupGuid);

        Task<Result> SaveFastreportParameters(List<ReportDataParameterDTO> frParameters);

        Task<Result> UploadReportToPortal(int reportID, int groupID);

        Task<Result> SaveDefaultReportsToGroup(ReportDefaultToGroupDTO defaultReportsToGroup);

        Task<Result> UpdateFastreport(ReportDataDTO reportData, string report);

        Task<Result> ReportEngineDeleteQuery(int queryID);

        Task<Result<byte[]>> GetReportPdfStream(int reportID, Guid groupGuid, List<ReportGroupParameterDTO> parametersDTO);

        Task<Result<string>> ReportEngineExecuteQuery(string statement, string parameters);

        Task<Result<string>> GetParameterTable(ReportGroupDTO groupDTO);

        Task<Result<IList<ReportDataParameterDTO>>> GetReportDataParameters(int reportGroupToReportDataID, int userID);
    }
}
