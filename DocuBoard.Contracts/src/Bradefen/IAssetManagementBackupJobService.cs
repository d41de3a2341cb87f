/*
 * Declares asynchronous access to backup jobs kept per customer, to protected item details per
 * device, and to deleting a backup product through a request object, each wrapped in a Result.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementBackupJobService
    {
        Task<Result<AssetManagementBackupJobDTO>> SaveAssetManagementBackupJobAsync(AssetManagementBackupJobDTO backupJob);
        Task<Result<List<AssetManagementBackupJobDTO>>> GetBackupJobsFromCustomerAsync(int customerI3D);
        /// <summary>
        /// Has the same parameter and return type as the read above; only the name distinguishes
        /// the two.
        /// </summary>
        Task<Result<List<AssetManagementBackupJobDTO>>> GetAllAssetManagementBackupJobCustomerIdAsync(int customerI3D);
        Task<Result<List<ProtectedItemInformationDTO>>> GetProtectedItemInformation(int deviceI3D);
        Task<Result> DeleteBackupProduct(DeleteBackupProductRequest request);
    }
}
