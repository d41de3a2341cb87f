namespace DocuBoard.DataObjects.BradefenPortalService {
    using System;
    using DocuBoard.DataObjects;
    using Bradefen.Portal.Data.Model;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BradefenPortalService.IBradefenPortalService")]
    public interface IBradefenPortalService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllAccountDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllAccountDetailsResponse")]
        GetAllAccountDetailsResponse GetAllAccountDetails(GetAllAccountDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllAccountDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllAccountDetailsResponse")]
        System.Threading.Tasks.Task<GetAllAccountDetailsResponse> GetAllAccountDetailsAsync(GetAllAccountDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAccountById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAccountByIdResponse")]
        GetAccountByIdResponse GetAccountById(GetAccountByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAccountById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAccountByIdResponse")]
        System.Threading.Tasks.Task<GetAccountByIdResponse> GetAccountByIdAsync(GetAccountByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateAccount", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateAccountResponse")]
        SaveOrUpdateAccountResponse SaveOrUpdateAccount(SaveOrUpdateAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateAccount", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateAccountResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateAccountResponse> SaveOrUpdateAccountAsync(SaveOrUpdateAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteAccount", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteAccountResponse")]
        DeleteAccountResponse DeleteAccount(DeleteAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteAccount", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteAccountResponse")]
        System.Threading.Tasks.Task<DeleteAccountResponse> DeleteAccountAsync(DeleteAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateApplicationLog", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateApplicationLogResponse")]
        SaveOrUpdateApplicationLogResponse SaveOrUpdateApplicationLog(SaveOrUpdateApplicationLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateApplicationLog", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateApplicationLogResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateApplicationLogResponse> SaveOrUpdateApplicationLogAsync(SaveOrUpdateApplicationLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetApplicationLogs", ReplyAction="http://tempuri.org/IBradefenPortalService/GetApplicationLogsResponse")]
        GetApplicationLogsResponse GetApplicationLogs(GetApplicationLogsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetApplicationLogs", ReplyAction="http://tempuri.org/IBradefenPortalService/GetApplicationLogsResponse")]
        System.Threading.Tasks.Task<GetApplicationLogsResponse> GetApplicationLogsAsync(GetApplicationLogsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllDownloadContentConfigurationDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllDownloadContentConfigurationDetailsResponse")]
        GetAllDownloadContentConfigurationDetailsResponse GetAllDownloadContentConfigurationDetails(GetAllDownloadContentConfigurationDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllDownloadContentConfigurationDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllDownloadContentConfigurationDetailsResponse")]
        System.Threading.Tasks.Task<GetAllDownloadContentConfigurationDetailsResponse> GetAllDownloadContentConfigurationDetailsAsync(GetAllDownloadContentConfigurationDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetDownloadContentConfigurationById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetDownloadContentConfigurationByIdResponse")]
        GetDownloadContentConfigurationByIdResponse GetDownloadContentConfigurationById(GetDownloadContentConfigurationByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetDownloadContentConfigurationById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetDownloadContentConfigurationByIdResponse")]
        System.Threading.Tasks.Task<GetDownloadContentConfigurationByIdResponse> GetDownloadContentConfigurationByIdAsync(GetDownloadContentConfigurationByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateDownloadContentConfiguration", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateDownloadContentConfigurationResponse")]
        SaveOrUpdateDownloadContentConfigurationResponse SaveOrUpdateDownloadContentConfiguration(SaveOrUpdateDownloadContentConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateDownloadContentConfiguration", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateDownloadContentConfigurationResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateDownloadContentConfigurationResponse> SaveOrUpdateDownloadContentConfigurationAsync(SaveOrUpdateDownloadContentConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteDownloadContentConfiguration", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteDownloadContentConfigurationResponse")]
        DeleteDownloadContentConfigurationResponse DeleteDownloadContentConfiguration(DeleteDownloadContentConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteDownloadContentConfiguration", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteDownloadContentConfigurationResponse")]
        System.Threading.Tasks.Task<DeleteDownloadContentConfigurationResponse> DeleteDownloadContentConfigurationAsync(DeleteDownloadContentConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllReportGroupDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllReportGroupDetailsResponse")]
        GetAllReportGroupDetailsResponse GetAllReportGroupDetails(GetAllReportGroupDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllReportGroupDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllReportGroupDetailsResponse")]
        System.Threading.Tasks.Task<GetAllReportGroupDetailsResponse> GetAllReportGroupDetailsAsync(GetAllReportGroupDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportGroupByGuid", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportGroupByGuidResponse")]
        GetReportGroupByGuidResponse GetReportGroupByGuid(GetReportGroupByGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportGroupByGuid", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportGroupByGuidResponse")]
        System.Threading.Tasks.Task<GetReportGroupByGuidResponse> GetReportGroupByGuidAsync(GetReportGroupByGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateReportGroup", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateReportGroupResponse")]
        SaveOrUpdateReportGroupResponse SaveOrUpdateReportGroup(SaveOrUpdateReportGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateReportGroup", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateReportGroupResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateReportGroupResponse> SaveOrUpdateReportGroupAsync(SaveOrUpdateReportGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllReportLogDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllReportLogDetailsResponse")]
        GetAllReportLogDetailsResponse GetAllReportLogDetails(GetAllReportLogDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllReportLogDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllReportLogDetailsResponse")]
        System.Threading.Tasks.Task<GetAllReportLogDetailsResponse> GetAllReportLogDetailsAsync(GetAllReportLogDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportLogById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportLogByIdResponse")]
        GetReportLogByIdResponse GetReportLogById(GetReportLogByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportLogById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportLogByIdResponse")]
        System.Threading.Tasks.Task<GetReportLogByIdResponse> GetReportLogByIdAsync(GetReportLogByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateReportLog", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateReportLogResponse")]
        SaveOrUpdateReportLogResponse SaveOrUpdateReportLog(SaveOrUpdateReportLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateReportLog", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateReportLogResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateReportLogResponse> SaveOrUpdateReportLogAsync(SaveOrUpdateReportLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteReportLog", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteReportLogResponse")]
        DeleteReportLogResponse DeleteReportLog(DeleteReportLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteReportLog", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteReportLogResponse")]
        System.Threading.Tasks.Task<DeleteReportLogResponse> DeleteReportLogAsync(DeleteReportLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/UpdateReport", ReplyAction="http://tempuri.org/IBradefenPortalService/UpdateReportResponse")]
        UpdateReportResponse UpdateReport(UpdateReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/UpdateReport", ReplyAction="http://tempuri.org/IBradefenPortalService/UpdateReportResponse")]
        System.Threading.Tasks.Task<UpdateReportResponse> UpdateReportAsync(UpdateReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SearchReports", ReplyAction="http://tempuri.org/IBradefenPortalService/SearchReportsResponse")]
        SearchReportsResponse SearchReports(SearchReportsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SearchReports", ReplyAction="http://tempuri.org/IBradefenPortalService/SearchReportsResponse")]
        System.Threading.Tasks.Task<SearchReportsResponse> SearchReportsAsync(SearchReportsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/AddReportToGroup", ReplyAction="http://tempuri.org/IBradefenPortalService/AddReportToGroupResponse")]
        AddReportToGroupResponse AddReportToGroup(AddReportToGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/AddReportToGroup", ReplyAction="http://tempuri.org/IBradefenPortalService/AddReportToGroupResponse")]
        System.Threading.Tasks.Task<AddReportToGroupResponse> AddReportToGroupAsync(AddReportToGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/RemoveReportFromGroup", ReplyAction="http://tempuri.org/IBradefenPortalService/RemoveReportFromGroupResponse")]
        RemoveReportFromGroupResponse RemoveReportFromGroup(RemoveReportFromGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/RemoveReportFromGroup", ReplyAction="http://tempuri.org/IBradefenPortalService/RemoveReportFromGroupResponse")]
        System.Threading.Tasks.Task<RemoveReportFromGroupResponse> RemoveReportFromGroupAsync(RemoveReportFromGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveReportVersion", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveReportVersionResponse")]
        SaveReportVersionResponse SaveReportVersion(SaveReportVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveReportVersion", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveReportVersionResponse")]
        System.Threading.Tasks.Task<SaveReportVersionResponse> SaveReportVersionAsync(SaveReportVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportVersionPreviewDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportVersionPreviewDetailsResponse")]
        GetReportVersionPreviewDetailsResponse GetReportVersionPreviewDetails(GetReportVersionPreviewDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportVersionPreviewDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportVersionPreviewDetailsResponse")]
        System.Threading.Tasks.Task<GetReportVersionPreviewDetailsResponse> GetReportVersionPreviewDetailsAsync(GetReportVersionPreviewDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportVersionPreviewDetailsByReportGuid", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportVersionPreviewDetailsByReportGuidResponse")]
        GetReportVersionPreviewDetailsByReportGuidResponse GetReportVersionPreviewDetailsByReportGuid(GetReportVersionPreviewDetailsByReportGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportVersionPreviewDetailsByReportGuid", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportVersionPreviewDetailsByReportGuidResponse")]
        System.Threading.Tasks.Task<GetReportVersionPreviewDetailsByReportGuidResponse> GetReportVersionPreviewDetailsByReportGuidAsync(GetReportVersionPreviewDetailsByReportGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportVersionBySearchFilter", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportVersionBySearchFilterResponse")]
        GetReportVersionBySearchFilterResponse GetReportVersionBySearchFilter(GetReportVersionBySearchFilterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetReportVersionBySearchFilter", ReplyAction="http://tempuri.org/IBradefenPortalService/GetReportVersionBySearchFilterResponse")]
        System.Threading.Tasks.Task<GetReportVersionBySearchFilterResponse> GetReportVersionBySearchFilterAsync(GetReportVersionBySearchFilterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllServiceConfigurationDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllServiceConfigurationDetailsResponse")]
        GetAllServiceConfigurationDetailsResponse GetAllServiceConfigurationDetails(GetAllServiceConfigurationDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllServiceConfigurationDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllServiceConfigurationDetailsResponse")]
        System.Threading.Tasks.Task<GetAllServiceConfigurationDetailsResponse> GetAllServiceConfigurationDetailsAsync(GetAllServiceConfigurationDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetServiceConfigurationById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetServiceConfigurationByIdResponse")]
        GetServiceConfigurationByIdResponse GetServiceConfigurationById(GetServiceConfigurationByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetServiceConfigurationById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetServiceConfigurationByIdResponse")]
        System.Threading.Tasks.Task<GetServiceConfigurationByIdResponse> GetServiceConfigurationByIdAsync(GetServiceConfigurationByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateServiceConfiguration", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateServiceConfigurationResponse")]
        SaveOrUpdateServiceConfigurationResponse SaveOrUpdateServiceConfiguration(SaveOrUpdateServiceConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateServiceConfiguration", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateServiceConfigurationResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateServiceConfigurationResponse> SaveOrUpdateServiceConfigurationAsync(SaveOrUpdateServiceConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteServiceConfiguration", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteServiceConfigurationResponse")]
        DeleteServiceConfigurationResponse DeleteServiceConfiguration(DeleteServiceConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteServiceConfiguration", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteServiceConfigurationResponse")]
        System.Threading.Tasks.Task<DeleteServiceConfigurationResponse> DeleteServiceConfigurationAsync(DeleteServiceConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSecurityIssuesForDevice", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSecurityIssuesForDeviceResponse")]
        GetSecurityIssuesForDeviceResponse GetSecurityIssuesForDevice(GetSecurityIssuesForDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSecurityIssuesForDevice", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSecurityIssuesForDeviceResponse")]
        System.Threading.Tasks.Task<GetSecurityIssuesForDeviceResponse> GetSecurityIssuesForDeviceAsync(GetSecurityIssuesForDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSecurityIssueDetailByApplicationData", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSecurityIssueDetailByApplicationDataResponse")]
        GetSecurityIssueDetailByApplicationDataResponse GetSecurityIssueDetailByApplicationData(GetSecurityIssueDetailByApplicationDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSecurityIssueDetailByApplicationData", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSecurityIssueDetailByApplicationDataResponse")]
        System.Threading.Tasks.Task<GetSecurityIssueDetailByApplicationDataResponse> GetSecurityIssueDetailByApplicationDataAsync(GetSecurityIssueDetailByApplicationDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSecurityPortDefinitionByIdList", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSecurityPortDefinitionByIdListResponse")]
        GetSecurityPortDefinitionByIdListResponse GetSecurityPortDefinitionByIdList(GetSecurityPortDefinitionByIdListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSecurityPortDefinitionByIdList", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSecurityPortDefinitionByIdListResponse")]
        System.Threading.Tasks.Task<GetSecurityPortDefinitionByIdListResponse> GetSecurityPortDefinitionByIdListAsync(GetSecurityPortDefinitionByIdListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSecurityPortDefinitionByPortList", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSecurityPortDefinitionByPortListResponse")]
        GetSecurityPortDefinitionByPortListResponse GetSecurityPortDefinitionByPortList(GetSecurityPortDefinitionByPortListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSecurityPortDefinitionByPortList", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSecurityPortDefinitionByPortListResponse")]
        System.Threading.Tasks.Task<GetSecurityPortDefinitionByPortListResponse> GetSecurityPortDefinitionByPortListAsync(GetSecurityPortDefinitionByPortListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetCveSecurityIssueReferenceLinkByEntryId", ReplyAction="http://tempuri.org/IBradefenPortalService/GetCveSecurityIssueReferenceLinkByEntryIdResponse")]
        GetCveSecurityIssueReferenceLinkByEntryIdResponse GetCveSecurityIssueReferenceLinkByEntryId(GetCveSecurityIssueReferenceLinkByEntryIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetCveSecurityIssueReferenceLinkByEntryId", ReplyAction="http://tempuri.org/IBradefenPortalService/GetCveSecurityIssueReferenceLinkByEntryIdResponse")]
        System.Threading.Tasks.Task<GetCveSecurityIssueReferenceLinkByEntryIdResponse> GetCveSecurityIssueReferenceLinkByEntryIdAsync(GetCveSecurityIssueReferenceLinkByEntryIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetMatchApplicationByCveEntryId", ReplyAction="http://tempuri.org/IBradefenPortalService/GetMatchApplicationByCveEntryIdResponse")]
        GetMatchApplicationByCveEntryIdResponse GetMatchApplicationByCveEntryId(GetMatchApplicationByCveEntryIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetMatchApplicationByCveEntryId", ReplyAction="http://tempuri.org/IBradefenPortalService/GetMatchApplicationByCveEntryIdResponse")]
        System.Threading.Tasks.Task<GetMatchApplicationByCveEntryIdResponse> GetMatchApplicationByCveEntryIdAsync(GetMatchApplicationByCveEntryIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/CheckLicense", ReplyAction="http://tempuri.org/IBradefenPortalService/CheckLicenseResponse")]
        CheckLicenseResponse CheckLicense(CheckLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/CheckLicense", ReplyAction="http://tempuri.org/IBradefenPortalService/CheckLicenseResponse")]
        System.Threading.Tasks.Task<CheckLicenseResponse> CheckLicenseAsync(CheckLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAuthenticationTicket", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAuthenticationTicketResponse")]
        GetAuthenticationTicketResponse GetAuthenticationTicket(GetAuthenticationTicketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAuthenticationTicket", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAuthenticationTicketResponse")]
        System.Threading.Tasks.Task<GetAuthenticationTicketResponse> GetAuthenticationTicketAsync(GetAuthenticationTicketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/CheckCustomerStatus", ReplyAction="http://tempuri.org/IBradefenPortalService/CheckCustomerStatusResponse")]
        CheckCustomerStatusResponse CheckCustomerStatus(CheckCustomerStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/CheckCustomerStatus", ReplyAction="http://tempuri.org/IBradefenPortalService/CheckCustomerStatusResponse")]
        System.Threading.Tasks.Task<CheckCustomerStatusResponse> CheckCustomerStatusAsync(CheckCustomerStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetLatestInstallerByProductId", ReplyAction="http://tempuri.org/IBradefenPortalService/GetLatestInstallerByProductIdResponse")]
        GetLatestInstallerByProductIdResponse GetLatestInstallerByProductId(GetLatestInstallerByProductIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetLatestInstallerByProductId", ReplyAction="http://tempuri.org/IBradefenPortalService/GetLatestInstallerByProductIdResponse")]
        System.Threading.Tasks.Task<GetLatestInstallerByProductIdResponse> GetLatestInstallerByProductIdAsync(GetLatestInstallerByProductIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/UploadFileInServer", ReplyAction="http://tempuri.org/IBradefenPortalService/UploadFileInServerResponse")]
        UploadFileInServerResponse UploadFileInServer(UploadFileInServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/UploadFileInServer", ReplyAction="http://tempuri.org/IBradefenPortalService/UploadFileInServerResponse")]
        System.Threading.Tasks.Task<UploadFileInServerResponse> UploadFileInServerAsync(UploadFileInServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllSanctionOrganisationDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllSanctionOrganisationDetailsResponse")]
        GetAllSanctionOrganisationDetailsResponse GetAllSanctionOrganisationDetails(GetAllSanctionOrganisationDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllSanctionOrganisationDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllSanctionOrganisationDetailsResponse")]
        System.Threading.Tasks.Task<GetAllSanctionOrganisationDetailsResponse> GetAllSanctionOrganisationDetailsAsync(GetAllSanctionOrganisationDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSanctionOrganisationById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSanctionOrganisationByIdResponse")]
        GetSanctionOrganisationByIdResponse GetSanctionOrganisationById(GetSanctionOrganisationByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSanctionOrganisationById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSanctionOrganisationByIdResponse")]
        System.Threading.Tasks.Task<GetSanctionOrganisationByIdResponse> GetSanctionOrganisationByIdAsync(GetSanctionOrganisationByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionOrganisation", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionOrganisationResponse")]
        SaveOrUpdateSanctionOrganisationResponse SaveOrUpdateSanctionOrganisation(SaveOrUpdateSanctionOrganisationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionOrganisation", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionOrganisationResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateSanctionOrganisationResponse> SaveOrUpdateSanctionOrganisationAsync(SaveOrUpdateSanctionOrganisationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteSanctionOrganisation", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteSanctionOrganisationResponse")]
        DeleteSanctionOrganisationResponse DeleteSanctionOrganisation(DeleteSanctionOrganisationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteSanctionOrganisation", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteSanctionOrganisationResponse")]
        System.Threading.Tasks.Task<DeleteSanctionOrganisationResponse> DeleteSanctionOrganisationAsync(DeleteSanctionOrganisationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllSanctionAddressDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllSanctionAddressDetailsResponse")]
        GetAllSanctionAddressDetailsResponse GetAllSanctionAddressDetails(GetAllSanctionAddressDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllSanctionAddressDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllSanctionAddressDetailsResponse")]
        System.Threading.Tasks.Task<GetAllSanctionAddressDetailsResponse> GetAllSanctionAddressDetailsAsync(GetAllSanctionAddressDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSanctionAddressById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSanctionAddressByIdResponse")]
        GetSanctionAddressByIdResponse GetSanctionAddressById(GetSanctionAddressByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSanctionAddressById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSanctionAddressByIdResponse")]
        System.Threading.Tasks.Task<GetSanctionAddressByIdResponse> GetSanctionAddressByIdAsync(GetSanctionAddressByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionAddress", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionAddressResponse")]
        SaveOrUpdateSanctionAddressResponse SaveOrUpdateSanctionAddress(SaveOrUpdateSanctionAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionAddress", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionAddressResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateSanctionAddressResponse> SaveOrUpdateSanctionAddressAsync(SaveOrUpdateSanctionAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteSanctionAddress", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteSanctionAddressResponse")]
        DeleteSanctionAddressResponse DeleteSanctionAddress(DeleteSanctionAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteSanctionAddress", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteSanctionAddressResponse")]
        System.Threading.Tasks.Task<DeleteSanctionAddressResponse> DeleteSanctionAddressAsync(DeleteSanctionAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllSanctionPersonDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllSanctionPersonDetailsResponse")]
        GetAllSanctionPersonDetailsResponse GetAllSanctionPersonDetails(GetAllSanctionPersonDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetAllSanctionPersonDetails", ReplyAction="http://tempuri.org/IBradefenPortalService/GetAllSanctionPersonDetailsResponse")]
        System.Threading.Tasks.Task<GetAllSanctionPersonDetailsResponse> GetAllSanctionPersonDetailsAsync(GetAllSanctionPersonDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSanctionPersonById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSanctionPersonByIdResponse")]
        GetSanctionPersonByIdResponse GetSanctionPersonById(GetSanctionPersonByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSanctionPersonById", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSanctionPersonByIdResponse")]
        System.Threading.Tasks.Task<GetSanctionPersonByIdResponse> GetSanctionPersonByIdAsync(GetSanctionPersonByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionPerson", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionPersonResponse")]
        SaveOrUpdateSanctionPersonResponse SaveOrUpdateSanctionPerson(SaveOrUpdateSanctionPersonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionPerson", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSanctionPersonResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateSanctionPersonResponse> SaveOrUpdateSanctionPersonAsync(SaveOrUpdateSanctionPersonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteSanctionPerson", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteSanctionPersonResponse")]
        DeleteSanctionPersonResponse DeleteSanctionPerson(DeleteSanctionPersonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/DeleteSanctionPerson", ReplyAction="http://tempuri.org/IBradefenPortalService/DeleteSanctionPersonResponse")]
        System.Threading.Tasks.Task<DeleteSanctionPersonResponse> DeleteSanctionPersonAsync(DeleteSanctionPersonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSNMPCommunityPool", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSNMPCommunityPoolResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionFaultContractData), Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSNMPCommunityPoolExceptionFaultContractDataFault", Name="ExceptionFaultContractData", Namespace="http://schemas.datacontract.org/2004/07/Bradefen.Portal.Data.Model")]
        SaveOrUpdateSNMPCommunityPoolResponse SaveOrUpdateSNMPCommunityPool(SaveOrUpdateSNMPCommunityPoolRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSNMPCommunityPool", ReplyAction="http://tempuri.org/IBradefenPortalService/SaveOrUpdateSNMPCommunityPoolResponse")]
        System.Threading.Tasks.Task<SaveOrUpdateSNMPCommunityPoolResponse> SaveOrUpdateSNMPCommunityPoolAsync(SaveOrUpdateSNMPCommunityPoolRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSNMPCommunityPoolByOid", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSNMPCommunityPoolByOidResponse")]
        GetSNMPCommunityPoolByOidResponse GetSNMPCommunityPoolByOid(GetSNMPCommunityPoolByOidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/GetSNMPCommunityPoolByOid", ReplyAction="http://tempuri.org/IBradefenPortalService/GetSNMPCommunityPoolByOidResponse")]
        System.Threading.Tasks.Task<GetSNMPCommunityPoolByOidResponse> GetSNMPCommunityPoolByOidAsync(GetSNMPCommunityPoolByOidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/ConvertReport", ReplyAction="http://tempuri.org/IBradefenPortalService/ConvertReportResponse")]
        ConvertReportResponse ConvertReport(ConvertReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBradefenPortalService/ConvertReport", ReplyAction="http://tempuri.org/IBradefenPortalService/ConvertReportResponse")]
        System.Threading.Tasks.Task<ConvertReportResponse> ConvertReportAsync(ConvertReportRequest request);
    }
}
