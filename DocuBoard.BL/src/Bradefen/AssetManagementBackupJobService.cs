/*
 * Forwards asset-management backup-job calls to the Bradefen web service and wraps each reply in a
 * Result. Every method converts its argument with ToRequest and awaits CallAsync on the static
 * ConnectionGenericRestfulService instance. It then returns the reply's payload on success or an
 * error result otherwise. The class keeps no fields of its own.
 */
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.App.DocuBoard.Frontend.BL.Bradefen;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using DocuBoard.Common;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup;
using Bradefen.Host.RestRequests;

namespace DocuBoard.BL.Bradefen
{
    public class AssetManagementBackupJobService : IAssetManagementBackupJobService
    {
        /// <inheritdoc />
        public async Task<Result<AssetManagementBackupJobDTO>> SaveAssetManagementBackupJobAsync(AssetManagementBackupJobDTO backupJob)
        {
            // The save reply carries one object, so success returns response.Entity rather than
            // the Data list used by the query methods below.
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementBackupJob(backupJob.ToRequest()));

            if (response.Success)
            {
                return Result<AssetManagementBackupJobDTO>.FromSuccess(
                    response.Entity
                );
            }

            // On failure the reply is turned into an error result typed for the DTO, so callers
            // get the same Result shape either way.
            return response.ToErrorResult<AssetManagementBackupJobDTO>();
        }

        /// <inheritdoc />
        public async Task<Result<List<AssetManagementBackupJobDTO>>> GetBackupJobsFromCustomerAsync(int customerI3D)
        {
            // Sends the customer id to GetBackupJobByCustomer; on success the Data list is
            // returned as it stands, with no filtering here.
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetBackupJobByCustomer(customerI3D.ToRequest()));

            if (response.Success)
            {
                return Result<List<AssetManagementBackupJobDTO>>.FromSuccess(
                    response.Data
                );
            }

            return response.ToErrorResult<List<AssetManagementBackupJobDTO>>();
        }

        /// <inheritdoc />
        public async Task<Result<List<AssetManagementBackupJobDTO>>> GetAllAssetManagementBackupJobCustomerIdAsync(int customerI3D)
        {
            // Same pattern, but against the separate GetAllAssetManagementBackupJobCustomerID
            // operation with the same customer id input.
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementBackupJobCustomerID(customerI3D.ToRequest()));

            if (response.Success)
            {
                return Result<List<AssetManagementBackupJobDTO>>.FromSuccess(
                    response.Data
                );
            }

            return response.ToErrorResult<List<AssetManagementBackupJobDTO>>();
        }

        /// <summary>
        /// Keyed by device id rather than customer id; the protected-item list comes from the
        /// reply's Data.
        /// </summary>
        public async Task<Result<List<ProtectedItemInformationDTO>>> GetProtectedItemInformation(int deviceI3D)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetProtectedItemInformation(deviceI3D.ToRequest()));

            if (response.Success)
            {
                return Result<List<ProtectedItemInformationDTO>>.FromSuccess(
                    response.Data
                );
            }

            return response.ToErrorResult<List<ProtectedItemInformationDTO>>();
        }


        /// <inheritdoc />
        public async Task<Result> DeleteBackupProduct(DeleteBackupProductRequest request)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteBackupJobProduct(request.ToRequest()));

            if (response.Success)
            {
                return Result.FromSuccess();
            }

            // Unlike the other methods, a failed delete skips ToErrorResult, so the reply's own
            // error details are dropped and callers get this fixed message.
            return Result.FromError("Could not delete");
        }
    }
}
