/*
 * Forwards customer dashboard queries and asset-management-contract operations to a remote web
 * service and wraps each reply in a Result. Every method turns its argument into a request with
 * ToRequest and awaits CallAsync on the static ConnectionGenericRestfulService.Instance. It then
 * builds a Result from the response and copies the payload into it only when that Result reports
 * success. List queries copy resp.Data, while delete and save copy resp.Entity. The class keeps no
 * fields of its own, so calls do not depend on each other or on their order.
 */
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Data.WebServices.Monitoring.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.Contracts.Bradefen;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Stateless adapter whose methods all follow the same call, wrap, then conditionally set
    /// pattern.
    /// </summary>
    public class DashboardService : IDashboardService
    {
        public async Task<Result<List<DocuboardDashboardApplicationDTO>>> GetDashboardApplicationDataByCustomerI3D(
            int customerI3D)
        {
            // ConfigureAwait(false) lets the continuation run without the caller's synchronization
            // context, since the rest of the method touches no context-bound state.
            var resp = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDashboardApplicationDataByCustomerI3D(customerI3D.ToRequest())).ConfigureAwait(continueOnCapturedContext: false);

            // The Result takes its success or failure state from the response, and on failure
            // SetValue is skipped, so callers must check IsSuccess before reading the value.
            var result = new Result<List<DocuboardDashboardApplicationDTO>>(resp);
            if (result.IsSuccess)
            {
                result.SetValue(resp.Data);
            }

            return result;
        }

        public async Task<Result<List<DocuboardDashboardInventoryDTO>>> GetDashboardInventoryDataByCustomerI3D(
            int customerI3D)
        {
            var resp = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDashboardInventoryDataByCustomerI3D(customerI3D.ToRequest())).ConfigureAwait(continueOnCapturedContext: false);

            var result = new Result<List<DocuboardDashboardInventoryDTO>>(resp);
            if (result.IsSuccess)
            {
                result.SetValue(resp.Data);
            }

            return result;
        }

        public async Task<Result<List<DocuboardDashboardLicensesDTO>>> GetDashboardLicensesDataByCustomerI3D(
            int customerI3D)
        {
            var resp = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDashboardLicensesDataByCustomerI3D(customerI3D.ToRequest())).ConfigureAwait(continueOnCapturedContext: false);

            var result = new Result<List<DocuboardDashboardLicensesDTO>>(resp);
            if (result.IsSuccess)
            {
                result.SetValue(resp.Data);
            }

            return result;
        }

        /// <summary>
        /// Returns the same DTO type as the general licenses query but calls a separate remote
        /// operation for Windows licences.
        /// </summary>
        public async Task<Result<List<DocuboardDashboardLicensesDTO>>> GetDashboardWindowsLicencesDataByCustomerI3D(
            int customerI3D)
        {
            var resp = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDashboardWindowsLicencesDataByCustomerI3D(customerI3D.ToRequest())).ConfigureAwait(continueOnCapturedContext: false);

            var result = new Result<List<DocuboardDashboardLicensesDTO>>(resp);
            if (result.IsSuccess)
            {
                result.SetValue(resp.Data);
            }

            return result;
        }

        public async Task<Result<bool>> DeleteAssetManagementContract(int contractI3D)
        {
            // The request carries the contract id, not a customer id.
            var resp = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementContract(contractI3D.ToRequest())).ConfigureAwait(continueOnCapturedContext: false);

            var result = new Result<bool>(resp);
            if (result.IsSuccess)
            {
                // Single-value responses carry their payload in Entity rather than Data, here the
                // service's bool outcome of the delete.
                result.SetValue(resp.Entity);
            }

            return result;
        }

        public async Task<Result<List<AssetManagementContractDTO>>> GetAllAssetManagementContractsFromCustomer(
            int customerI3D)
        {
            // The remote operation is named GetAssetManagementContracts even though this method's
            // name differs.
            var resp = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementContracts(customerI3D.ToRequest())).ConfigureAwait(continueOnCapturedContext: false);

            var result = new Result<List<AssetManagementContractDTO>>(resp);
            if (result.IsSuccess)
            {
                result.SetValue(resp.Data);
            }

            return result;
        }

        public async Task<Result<AssetManagementContractDTO>> SaveAssetManagementContract(
            AssetManagementContractDTO contract)
        {
            var resp = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementContract(contract.ToRequest())).ConfigureAwait(continueOnCapturedContext: false);

            var result = new Result<AssetManagementContractDTO>(resp);
            if (result.IsSuccess)
            {
                // Returns the contract object sent back by the service rather than the one passed
                // in, so callers should use this value after saving.
                result.SetValue(resp.Entity);
            }

            return result;
        }
    }
}
