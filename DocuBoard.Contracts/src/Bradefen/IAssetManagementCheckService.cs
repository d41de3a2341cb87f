/*
 * Read-only contract over asset management checks: one parameterless call per check kind returns
 * that kind's DTO list wrapped in a Result, so a caller fetches each kind separately and looks for
 * an error in the Result before using its value. No member saves or deletes anything, and no call
 * needs another to run first.
 */
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementCheckService
    {
        Task<Result<List<AssetManagementHardDriveCheckDTO>>> GetAllAssetManagementHardDriveCheck();
        Task<Result<List<AssetManagementPerformanceCheckDTO>>> GetAllAssetManagementPerformanceCheck();
        Task<Result<List<AssetManagementLoginFailedCheckDTO>>> GetAllAssetManagementLoginFailedCheck();
        Task<Result<List<AssetManagementSslCertificateCheckDTO>>> GetAllAssetManagementSslCertificateCheck();
        Task<Result<List<AssetManagementPatchesCheckDTO>>> GetAllAssetManagementPatchesCheck();
        Task<Result<List<AssetManagementWindowsServiceCheckDTO>>> GetAllAssetManagementWindowsServiceCheck();
        /// <summary>
        /// Its return type is not an AssetManagement check DTO, and its name lacks the GetAll
        /// prefix the other calls use.
        /// </summary>
        Task<Result<List<MonOldSnmpCheckDTO>>> GetMonOldSnmpCheckDTOs();
        Task<Result<List<AssetManagementPingCheckDTO>>> GetAllAssetManagementPingCheck();
        Task<Result<List<AssetManagementAntivirusCheckDTO>>> GetAllAssetManagementAntivirusCheck();
        Task<Result<List<AssetManagementEventLogCheckDTO>>> GetAllAssetManagementEventLogCheck();
        Task<Result<List<AssetManagementPowerShellCheckDTO>>> GetAllAssetManagementPowerShellCheck();
        Task<Result<List<AssetManagementVendorWarrantyCheckDTO>>> GetAllAssetManagementVendorWarrantyCheck();
        Task<Result<List<AssetManagementMSBackupCheckDTO>>> GetAllAssetManagementMsBackupCheck();
        Task<Result<List<AssetManagementBackupStatusCheckDTO>>> GetAllAssetManagementBackupStatusCheck();
        Task<Result<List<AssetManagementApplicationCheckDTO>>> GetAllAssetManagementApplicationChecks();
        Task<Result<List<AssetManagementFileSizeCheckDTO>>> GetAllAssetManagementFileSizeChecks();
        /// <summary>
        /// The only member that takes a request object, and the only one returning a PagingList
        /// rather than a plain List.
        /// </summary>
        Task<Result<PagingList<AssetManagementFileSizeCheckPathDTO>>> GetAllAssetManagementFileSizeCheckPaths(AssetManagementFileSizeCheckPathRequestDTO filter);
        Task<Result<List<AssetManagementSmartCheckDTO>>> GetAllAssetManagementSmartChecks();
        /// <summary>
        /// Returns configuration DTOs rather than the results of one check kind.
        /// </summary>
        Task<Result<List<AssetManagementCheckConfigurationDTO>>> GetActiveAssetManagementCheckConfiguration();
        Task<Result<List<AssetManagementHttpCheckDTO>>> GetAllAssetManagementHttpCheck();
    }
}
