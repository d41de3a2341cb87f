using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Dalrotia.Client;
using TaldaLia.Bradefen.WebServices.Client;
using TaldaLia.Bradefen.WebServices.Entities.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Deployment;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagement.DeviceManagement.UpdateQueue;
using TaldaLia.Bradefen.WebServices.Monitoring.Client;
using TaldaLia.Bradefen.WebServices.UpdateQueue.Client;
using Bradefen.Data.Output.DocuBoard.Minimal;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using Bradefen.Interfaces.DocuBoard.Misc;
using DocuBoard.Common.Enum.Monitoring.AssetManagement;
using DocuBoard.Common.Exceptions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.BL;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        #region Assetmanagment

        /// <summary>
        /// Saves one operating-system record through the shared asset management client and returns
        /// the int the client reports on success.
        /// </summary>
        public async Task<Result<int>> SaveAssetManagementOs(AssetManagementOSDTO assetManagementOsDto)
        {
            try {
                // Value is read only after Success is checked. A failed result never exposes its
                // value.
                Result<int> saveResult = await BradefenAssetManagementClient.Instance.SaveAssetmanagementOSAsPhysicalDifferAsync(assetManagementOsDto);
                if( !saveResult.Success ) {
                    // The client's failure exception is wrapped in DBServerException, so failures
                    // leave this method as that type.
                    return Result.Fail(new DBServerException(saveResult.Exception));
                }

                return Result.Ok(saveResult.Value);
            } catch( Exception ex ) {
                // Exceptions thrown by the call itself are kept as the inner exception, so their
                // type and stack trace survive. Failures reported through the result take the
                // branch above instead.
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAllAssetManagementApplication(int deviceId)
        {
            try {
                // Whatever the client returns is wrapped in Ok, null included. Only a thrown
                // exception produces a failure.
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetApplicationsByDeviceI3DAsync(deviceId));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAssetManagementApplicationByFilter(AssetManagementApplicationFilter filter)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetApplicationByFilterAsync(filter));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<List<AssetManagementApplicationDTO>> GetAllAssetManagementApplicationList()
        {
            try {
                return await BradefenAssetManagementClient.Instance.GetApplicationsWithoutFilterAsync();
            } catch( Exception ex ) {
                // Any exception yields null rather than a failed Result, so callers must treat
                // null as failure. A returned list, even an empty one, means the call went
                // through.
                return null;
            }
        }

        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAssetManagementApplicationByCustomerId(int customerId)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetApplicationsByCustomerI3DAsync(customerId));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result> SaveAssetManagementApplication(List<AssetManagementApplicationDTO> assetManagementApplicationDto)
        {
            try {
                // The int from the save is discarded. Callers learn only whether the list was
                // saved.
                Result<int> t = await BradefenAssetManagementClient.Instance.SaveApplicationsAsync(assetManagementApplicationDto);
                if( !t.Success ) {
                    return Result.Fail(new DBServerException(t.Exception));
                }

                return Result.Ok();
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task DeleteAndUpdateAssetManagementDalrotiaInformation(AssetManagementDalrotiaDeviceInformationDTO licenseHash, int deviceI3D)
        {
            try {
                // Any exception from the import is caught and discarded. The returned task
                // therefore always completes without fault, and the caller cannot tell whether the
                // import happened.
                await BradefenDalrotiaClient.Instance.ImportAssetManagementDalrotiaInformation(licenseHash);
            } catch( Exception ex ) {
            }
        }

        public async Task DeleteAndUpdateAssetManagementDalrotiaConfigurationAsync(
            AssetManagementDalrotiaConfigurationDTO configuration,
            int deviceI3D
            )
        {
            try {
                // Exceptions from the configuration import are caught and dropped, so this task
                // never faults.
                await BradefenDalrotiaClient.Instance.ImportAssetManagementDalrotiaConfiguration(configuration);
            } catch( Exception ex ) {
            }
        }

        public async Task<Result> DeleteAssetManagementAntivirusProducts(AssetManagementAntivirusProductFilter filter)
        {
            try {
                IBatchResult<int> result = await BradefenWebServices.AssetManagement.DeleteAssetManagementAntivirusProducts(filter).ExecuteAsync();
                // Only overall success together with at least one succeeded item counts as a clean
                // delete. A batch that reports success with no succeeded item falls through to the
                // failure branch below.
                if( result.Success && result.AnySuccess ) {
                    return Result.Ok();
                }

                // No item succeeded, so the batch-level fault becomes the single failure.
                if( !result.AnySuccess ) {
                    return Result.Fail(result.Fault.ToException());
                }

                // Partial success still returns Ok, carrying one DBServerException per failed
                // item, built from that item's exception text. For example, three deletes with two
                // succeeding and one failing give an Ok result holding one exception.
                return Result.Ok(result.Failures.Select(f => new DBServerException(f.Exception.ToString())).ToArray());
            } catch( Exception ex ) {
                // Only the message text is kept, so the original exception's type and stack trace
                // are lost.
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result> SaveAssetManagementAntivirusProducts(List<AssetManagementAntivirusProductDTO> products)
        {
            try {
                Result<int> saveResult = await BradefenWebServices.AssetManagement.SaveAssetManagementAntivirusProducts(products);
                if( saveResult.Success ) {
                    return Result.Ok();
                }

                // The client's exception is returned as is. The other save methods here wrap it in
                // DBServerException.
                return Result.Fail(saveResult.Exception);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result> DeleteAssetManagementBatteryInfos(AssetManagementBatteryInfoFilter filter)
        {
            try {
                IBatchResult<int> result = await BradefenWebServices.AssetManagement.DeleteAssetManagementBatteryInfos(filter).ExecuteAsync();
                // Same rule as the antivirus delete: overall success needs at least one succeeded
                // item as well.
                if( result.Success && result.AnySuccess ) {
                    return Result.Ok();
                }

                // No battery record was deleted, so the batch fault is returned as the failure.
                if( !result.AnySuccess ) {
                    return Result.Fail(result.Fault.ToException());
                }

                // Some deletes failed but at least one succeeded. The result is Ok and carries one
                // DBServerException per failed item.
                return Result.Ok(result.Failures.Select(f => new DBServerException(f.Exception.ToString())).ToArray());
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result> SaveAssetManagementBatteryInfos(List<AssetManagementBatteryInfoDTO> infos)
        {
            try {
                Result<int> result = await BradefenWebServices.AssetManagement.SaveAssetManagementBatteryInfos(infos);
                if( result.Success ) {
                    return Result.Ok();
                }

                // As with antivirus products, the client's exception is passed on without
                // wrapping.
                return Result.Fail(result.Exception);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result> DeleteAssetManagementApplication(AssetManagementApplicationFilter filter)
        {
            try {
                IBatchResult<int> result = await BradefenAssetManagementClient.Instance.DeleteApplicationByFilterAsync(filter).ExecuteAsync();
                // Turning the batch result into a Result is left to CommonHelpers. This method
                // does not apply the partial-success handling used by the antivirus and battery
                // deletes.
                return CommonHelpers.CreateResultFromBatchResult(result);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<AssetManagementServiceDTO>>> GetAllAssetManagementService(int deviceId)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetServicesByDeviceI3DAsync(deviceId));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<AssetManagementServiceDTO>>> GetAllAssetManagementServicesByFilter(AssetManagementServiceFilter filter)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetServicesByFilterAsync(filter));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result> SaveAssetManagementServiceList(List<AssetManagementServiceDTO> services)
        {
            try {
                Result<int> t = await BradefenAssetManagementClient.Instance.SaveServicesAsync(services);
                // CreateResultFromResult decides the outcome from the client's Result<int>. The
                // saved count is not returned to the caller.
                return await CommonHelpers.CreateResultFromResult(t);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<AssetManagementServiceNameDTO>>> GetAssetManagementServiceListDistinct()
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetAssetManagementServicesDistinctList());
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<AssetManagementPatchDTO>>> GetAllAssetManagementPatch(int deviceId)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetPatchesByDeviceI3DAsync(deviceId));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result> SaveAssetManagementPatchList(List<AssetManagementPatchDTO> assetManagementPatches)
        {
            try {
                Result<int> t = await BradefenAssetManagementClient.Instance.SavePatchesAsync(assetManagementPatches);
                // The outcome is converted by the shared helper, and the int from the patch save
                // does not reach the caller.
                return await CommonHelpers.CreateResultFromResult(t);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllAssetManagementLogicalDeviceByDeviceI3D(int deviceId)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetLogicalDevicesByDeviceI3DAsync(deviceId));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllAssetManagementLogicalDevice()
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetAllLogicalDevicesAsync());
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAssetManagementLogicalDeviceByCustomerId(int customerI3D)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetLogicalDevicesByCustomerI3DAsync(customerI3D));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<int>> SaveAssetManagementLogicalDevice(AssetManagementLogicalDeviceDTO assetManagementLogicalDeviceDto)
        {
            try {
                Result<int> saveResult = await BradefenAssetManagementClient.Instance.SaveLogicalDeviceAsync(assetManagementLogicalDeviceDto);
                if( !saveResult.Success ) {
                    return Result.Fail(new DBServerException(saveResult.Exception));
                }

                // The client's int is returned unchanged. This method gives it no meaning of its
                // own.
                return Result.Ok(saveResult.Value);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        /// <summary>
        /// The global:: prefix resolves Bradefen from the root namespace. Without it, the name would
        /// bind to the enclosing DocuBoard.BL.Bradefen namespace.
        /// </summary>
        public async Task<Result> DeleteAssetManagementLogicalDevicesByFilter(global::Bradefen.Interfaces.Monitoring.AssetManagement.Filters.AssetManagementLogicalDeviceFilter filter)
        {
            try {
                return await CommonHelpers.CreateResultFromResult(await BradefenAssetManagementClient.Instance.DeleteLogicalDevicesByFilterAsync(filter));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result> UpdateAssetManagementDeviceRestart(AssetManagementDeviceRestartUpdateDTO dto)
        {
            try {
                return await CommonHelpers.CreateResultFromResult(await BradefenAssetManagementClient.Instance.UpdateAssetManagementDeviceRestartAsync(dto));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<AssetManagementPhysicalDriveDTO>>> GetAllAssetManagementPhysicalDrive(int deviceId)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetPhysicalDrivesByDeviceI3DAsync(deviceId));
            } catch( Exception ex ) {
                // Unlike the service and logical device reads, this keeps the thrown exception as
                // the inner exception rather than only its message.
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result<int>> SaveAssetManagementPhysicalDrive(AssetManagementPhysicalDriveDTO assetManagementPhysicalDriveDto)
        {
            try {
                Result<int> saveResult = await BradefenAssetManagementClient.Instance.SavePhysicalDriveAsync(assetManagementPhysicalDriveDto);
                if( !saveResult.Success ) {
                    return Result.Fail(new DBServerException(saveResult.Exception));
                }

                // A failed save never reaches this line, so Value is read only after success.
                return Result.Ok(saveResult.Value);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result<List<AssetManagementMappedDriveDTO>>> GetAssetManagementMappedDriveByDeviceI3D(int deviceId)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetAllMappedDrivesByDeviceI3DAsync(deviceId));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result<int>> SaveAssetManagementMappedDrive(AssetManagementMappedDriveDTO assetManagementMappedDriveDto)
        {
            try {
                Result<int> saveResult = await BradefenAssetManagementClient.Instance.SaveMappedDriveAsync(assetManagementMappedDriveDto);
                if( !saveResult.Success ) {
                    return Result.Fail(new DBServerException(saveResult.Exception));
                }

                // Value is taken only from a successful save; failures were returned above.
                return Result.Ok(saveResult.Value);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result> SaveAssetManagementPortList(List<AssetManagementPortDTO> assetManagementPortDto)
        {
            try {
                // Port saves go through the shared result conversion, so the saved count is not
                // returned.
                return await CommonHelpers.CreateResultFromResult(await BradefenAssetManagementClient.Instance.SavePortsAsync(assetManagementPortDto));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<DeployablePackageVersionEulaDTO>>> GetAllPackageVersionEulaDtos(DeployablePackageVersionEulaFilter filter)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetAllDeployablePackageVersionEulaAsync(filter));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result> SyncDeployablePackages()
        {
            try {
                // The non-generic batch result carries no per-item values. Only its success state
                // and faults reach the conversion.
                IBatchResult result = await BradefenAssetManagementClient.Instance.SyncDeployablePackages().ExecuteAsync();
                return CommonHelpers.CreateResultFromBatchResult(result);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<LastDeploymentSyncDateDTO>> GetLastSyncDate()
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetLastSyncDate());
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<UpdatedPackagesInfoDTO>>> GetUpdatedVersions(DateTime previousSyncDate)
        {
            try {
                // The date is handed to the client unchanged. This method applies no time zone or
                // range adjustment.
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetUpdatedVersions(previousSyncDate));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result> SaveAssetManagementDriverList(List<AssetManagementDriverDTO> assetManagementDriverDto)
        {
            try {
                // Driver saves use the same conversion and also drop the client's int.
                return await CommonHelpers.CreateResultFromResult(await BradefenAssetManagementClient.Instance.SaveDriversAsync(assetManagementDriverDto));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException(ex.Message));
            }
        }

        public async Task<Result<List<AssetManagementDriverDTO>>> GetAllAssetManagementDriver(AssetManagementDriverFilter deviceId)
        {
            try {
                // The filter, named deviceId, is passed to the client unchanged.
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetDriversByFilterAsync(deviceId));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result<List<AssetManagementRAIDControllerDTO>>> GetAllAssetManagementRaidController(int deviceId)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetAllRaidControllersAsync(deviceId));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result<int>> SaveAssetManagementRaidController(AssetManagementRAIDControllerDTO assetManagementRaidControllerDto)
        {
            try {
                Result<int> saveResult = await BradefenAssetManagementClient.Instance.SaveRaidControllerAsync(assetManagementRaidControllerDto);
                if( !saveResult.Success ) {
                    return Result.Fail(new DBServerException(saveResult.Exception));
                }

                // As with the other single-item saves, the client's int passes through only on
                // success.
                return Result.Ok(saveResult.Value);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result<List<AssetManagementVideoControllerDTO>>> GetAllAssetManagementVideoController(int deviceId)
        {
            try {
                return Result.Ok(await BradefenAssetManagementClient.Instance.GetVideoControllerByDeviceI3DAsync(deviceId));
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        public async Task<Result<int>> SaveAssetManagementVideoController(AssetManagementVideoControllerDTO assetManagementVideoControllerDto)
        {
            try {
                Result<int> saveResult = await BradefenAssetManagementClient.Instance.SaveVideoControllerAsync(assetManagementVideoControllerDto);
                if( !saveResult.Success ) {
                    return Result.Fail(new DBServerException(saveResult.Exception));
                }

                // Only a successful save reaches here. The client's value is returned without
                // change.
                return Result.Ok(saveResult.Value);
            } catch( Exception ex ) {
                return Result.Fail(new DBServerException("An unexpected error Occured", ex));
            }
        }

        #endregion
    }
}
