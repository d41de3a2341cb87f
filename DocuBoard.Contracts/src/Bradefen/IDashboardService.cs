/*
 * Declares dashboard reads for one customer I3D, covering applications, inventory, licences and
 * Windows licences, plus asset-management contracts that can be listed, saved and deleted. Each
 * call returns a Task of Result.
 */
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring.Contracts;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IDashboardService
    {
        Task<Result<List<DocuboardDashboardApplicationDTO>>> GetDashboardApplicationDataByCustomerI3D(int customerI3D);

        Task<Result<List<DocuboardDashboardInventoryDTO>>> GetDashboardInventoryDataByCustomerI3D(int customerI3D);

        Task<Result<List<DocuboardDashboardLicensesDTO>>> GetDashboardLicensesDataByCustomerI3D(int customerI3D);

        /// <summary>
        /// Returns the same DTO type as the general licence read; only the member name sets the two
        /// apart.
        /// </summary>
        Task<Result<List<DocuboardDashboardLicensesDTO>>> GetDashboardWindowsLicencesDataByCustomerI3D(int customerI3D);

        /// <summary>
        /// Returns a Result&lt;bool&gt; rather than the bare Result that other contracts here use
        /// for deletes.
        /// </summary>
        Task<Result<bool>> DeleteAssetManagementContract(int contractI3D);

        Task<Result<List<AssetManagementContractDTO>>> GetAllAssetManagementContractsFromCustomer(int customerI3D);

        /// <summary>
        /// The saved contract comes back as the result payload.
        /// </summary>
        Task<Result<AssetManagementContractDTO>> SaveAssetManagementContract(
            AssetManagementContractDTO contract);
    }
}
