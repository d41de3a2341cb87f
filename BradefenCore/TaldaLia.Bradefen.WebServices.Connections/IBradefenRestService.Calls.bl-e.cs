using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    public partial interface IBradefenRestService
    {
        Task<Response> ImageDocumentationDeleteImage(Request<int> request);
        Task<Response> ImageDocumentationDeleteVersion(Request<int> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditImageDTO>> ImageDocumentationGetImageEditImage(Request<int> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditImageOverviewDTO>> ImageDocumentationGetImageEditImageOverviewList(Request<global::Bradefen.Interfaces.DocuBoard.ImageDocumentation.AssetManagementImageEditImageOverviewFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditVersionDTO>> ImageDocumentationGetImageEditVersion(Request<int> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditVersionOverviewDTO>> ImageDocumentationGetImageEditVersionOverviewList(Request<global::Bradefen.Interfaces.DocuBoard.ImageDocumentation.AssetManagementImageEditVersionOverviewFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditImageDTO>> ImageDocumentationSaveOrUpdateImage(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditImageDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditImageOverviewDTO>> ImageDocumentationSaveOrUpdateImageOverview(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditImageOverviewDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditVersionDTO>> ImageDocumentationSaveOrUpdateVersion(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditVersionDTO> request);
        Task<Response<DateTime?>> GetLatestEventlogInventoryDate(Request<global::Bradefen.Interfaces.Events.AssetManagementEventlogFilter> request);
        Task<Response> CheckHasLicense(Request<Guid> request);
        Task<Response<global::Bradefen.Data.WebServices.Administration.FileManagement.DocumentDTO>> GetDocuments(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Administration.FileManagement.DocumentDTO>> AddCustomerDocuments(Request request, List<global::Bradefen.Data.WebServices.Administration.FileManagement.DocumentDTO> documents);
        Task<Response> SetHotlineMasterKey(Request request, global::TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager.SetHotlineMasterKeyRequest data);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementCustomerSiteCredentialDTO>> GetAssetManagementCustomerSiteCredentials(Request<global::Bradefen.Interfaces.Monitoring.AssetManagement.AssetManagementCustomerSiteCredentialFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementCustomerSiteCredentialDTO>> SaveAssetManagementCustomerSiteCredentials(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementCustomerSiteCredentialDTO> request);
        Task<Response> DeleteAppGroupCustomerListsByFilter(Request request, global::TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration.AppGroupCustomerListFilter filter);
        Task<Response> DeleteAppGroupCustomerAssignmentsByFilter(Request request, global::TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration.AppGroupCustomerAssignmentFilter filter);
        Task<Response> DeleteAppGroupCustomerListToAppGroupAssignmentsByFilter(Request request, global::TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration.AppGroupCustomerListToAppGroupAssignmentFilter filter);
        Task<Response> UpdateCustomerAdministrationSettings(Request request, global::TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment.CustomerAdministrationSettingsDTO setting);
        Task<Response<string>> AssetManagementSaveAssetManagementSNMPOid(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.AssetManagementSnmpOidInformationListContainer> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO>> AssetManagementGetAllAssetManagementSNMPDetailByCustomer(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.GetAllAssetManagementSNMPDetailByCustomerContainer> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO>> AssetManagementGetAllAssetManagementSNMPDetailByCustomer(Request<global::TaldaLia.Bradefen.WebServices.RestRequests.GetAllAssetManagementSNMPDetailByCustomerRequest> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO>> AssetManagementSaveAssetManagementSnmpDetail(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.AssetManagementSNMPDetailContainer> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO>> SetSnmpDetailCustomDeviceType(Request<global::TaldaLia.Bradefen.WebServices.RestRequests.SetSNMPDetailCustomDeviceTypeRequest> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO>> SetSnmpDetailCustomDeviceName(Request<global::TaldaLia.Bradefen.WebServices.RestRequests.SetSNMPDetailCustomDeviceTypeRequest> request);
        Task<Response<string>> AssetManagementDeleteAssetManagementSnmpOidClassFromSnmpDetailId(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.Int32Container> request);
        Task<Response<string>> AssetManagementSaveAssetManagementSnmpOidClassList(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.AssetManagementSNMPOidClassListContainer> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPOidClassDTO>> AssetManagementGetAllAssetManagementOidClassBySnmpDetailId(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.Int32Container> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPOidClassDTO>> AssetManagementSaveAssetManagementSnmpOidClass(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.AssetManagementSNMPOidClassContainer> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.MonSNMPOidVendorDTO>> DocuBoardSNMPGetMonSNMPOidVendorsByFilter(Request<global::Bradefen.Interfaces.DocuBoard.SNMP.SNMPVendorFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.MonSNMPOidVendorDTO>> DocuBoardSNMPSaveOrUpdateMonSNMPOidVendor(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.MonSNMPOidVendorDTO> request);
        Task<Response<bool>> DocuBoardSNMPDeleteMonSNMPOidVendor(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.Int32Container> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.MonSNMPOidDeviceDTO>> DocuBoardSNMPGetMonSNMPOidDevicesByFilter(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.SNMPDeviceFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.MonSNMPOidDeviceDTO>> DocuBoardSNMPSaveOrUpdateMonSNMPOidDevice(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.MonSNMPOidDeviceDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.MonSNMPOidSettingDTO>> DocuBoardSNMPGetMonSNMPOidSettingsByFilter(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.SNMPSettingFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.MonSNMPOidSettingDTO>> DocuBoardSNMPSaveOrUpdateMonSNMPOidSetting(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP.MonSNMPOidSettingDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSQLServerDTO>> GetAllAssetManagementSqlServer(global::Bradefen.Host.RestRequests.AssetManagementGetAllRequest request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSQLServerDTO>> SaveAssetManagementSqlServer(global::Bradefen.Host.RestRequests.AssetManagementSaveRequest request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSQLInstanceDTO>> GetAllAssetManagementSqlInstance(global::Bradefen.Host.RestRequests.AssetManagementGetAllRequest request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSQLInstanceDTO>> SaveAssetManagementSqlInstance(global::Bradefen.Host.RestRequests.AssetManagementSaveRequest request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementSQLDatabaseDTO>> SaveAssetManagementSqlDatabase(global::Bradefen.Host.RestRequests.AssetManagementSaveRequest request);
        Task<Response> DeleteAssetManagementSqlServer(global::Bradefen.Host.RestRequests.DeleteRequestById request);
        Task<Response> DeleteAssetManagementSqlInstance(global::Bradefen.Host.RestRequests.DeleteRequestById request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker.AssetManagementBitlockerPolicyDTO>> GetAssetManagementBitlockerPoliciesByFilter(Request<global::Bradefen.Interfaces.Bitlocker.AssetManagementBitlockerPolicyFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker.AssetManagementBitlockerPolicyDTO>> SaveOrUpdateAssetManagementBitlockerPolicies(Request<List<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker.AssetManagementBitlockerPolicyDTO>> request);
        Task<Response> DeleteAssetManagementBitlockerPoliciesByFilter(Request<global::Bradefen.Interfaces.Bitlocker.AssetManagementBitlockerPolicyFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementBackupJobDTO>> SaveAssetManagementBackupJob(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementBackupJobDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementBackupJobDTO>> GetBackupJobByCustomer(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementBackupJobDTO>> GetAllAssetManagementBackupJobCustomerID(Request<int> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.ProtectedItemInformationDTO>> GetProtectedItemInformation(Request<int> request);
        Task<Response> DeleteBackupJobProduct(Request<global::Bradefen.Data.WebServices.Monitoring.DeleteBackupProductRequest> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMHostDTO>> GetVMHostByCustomer(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMHostDTO>> SaveVMHost(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMHostDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMMachineDTO>> GetAllVMMachinesByVMHostId(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMMachineDTO>> SaveVMMachine(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMMachineDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMSnapshotDTO>> GetVMSnapshotsByVMMachine(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMSnapshotDTO>> SaveVMSnapshot(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMSnapshotDTO> request);
        Task<Response> DeleteVMMachinesWhereIdentifierNotInPassedList(Request<global::TaldaLia.Bradefen.WebServices.RestRequests.DeleteVMMachinesWhereIdentifierNotInPassedListRequest> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMHardwareDTO>> GetVMHardwaresByVMMachine(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMHardwareDTO>> SaveVMHardware(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVMHardwareDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.RestRequests.AssetManagementVMHardwareDeviceDTO>> SaveVMHardwareDevice(Request<global::TaldaLia.Bradefen.WebServices.RestRequests.AssetManagementVMHardwareDeviceDTO> request);
        Task<Response> DeleteVMHost(Request<int> request);
    }
}
