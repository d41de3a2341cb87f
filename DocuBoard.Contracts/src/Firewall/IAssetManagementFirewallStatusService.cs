/*
 * Declares filter-based read, batch save-or-update and filter-based delete of asset-management
 * firewall status entries.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Firewall;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Firewall
{
    public interface IAssetManagementFirewallStatusService
    {
        Task<Result<List<AssetManagementFirewallStatusDTO>>> GetAssetManagementFirewallStatus(AssetManagementFirewallStatusFilter filter);

        Task<Result<List<AssetManagementFirewallStatusDTO>>> SaveOrUpdateAssetManagementFirewallStatus(List<AssetManagementFirewallStatusDTO> products);

        /// <summary>
        /// Delete yields a list of integers in its Result rather than a bare Result, and takes the
        /// same filter type the read uses.
        /// </summary>
        Task<Result<List<int>>> DeleteAssetManagementFirewallStatus(AssetManagementFirewallStatusFilter filter);
    }
}
