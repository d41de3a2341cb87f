using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Firewall;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Firewall;

namespace DocuBoard.BL.Bradefen.Firewall
{
    public class AssetManagementFirewallStatusService : IAssetManagementFirewallStatusService
    {
        /// <summary>
        ///     Returns all <see cref="AssetManagementFirewallStatusDTO">firewall status entries</see> by a provided filter
        /// </summary>
        /// <param name="filter">Filter to get the corresponding entries</param>
        /// <returns>List of <see cref="AssetManagementFirewallStatusDTO">firewall status entries</see></returns>
        public async Task<Result<List<AssetManagementFirewallStatusDTO>>> GetAssetManagementFirewallStatus(AssetManagementFirewallStatusFilter filter)
        {
            var request = new Request<AssetManagementFirewallStatusFilter>(filter) { Ticket = TicketManager.Ticket };
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementFirewallStatusGet(request));

            return result.ToResult();
        }

        /// <summary>
        ///     Saves or updates the given firewall status entries
        /// </summary>
        /// <param name="status">Entries to save or update</param>
        /// <returns>Result with appropriate result code and the saved entries</returns>
        public async Task<Result<List<AssetManagementFirewallStatusDTO>>> SaveOrUpdateAssetManagementFirewallStatus(List<AssetManagementFirewallStatusDTO> status)
        {
            var request = new Request<List<AssetManagementFirewallStatusDTO>>(status) { Ticket = TicketManager.Ticket };
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementFirewallStatusSaveOrUpdate(request));
            return result.ToResult();
        }
        /// <summary>
        /// Returns the integer list the service sends back, paired with its result code.
        /// </summary>
        public async Task<Result<List<int>>> DeleteAssetManagementFirewallStatus(AssetManagementFirewallStatusFilter filter)
        {
            var request = new Request<AssetManagementFirewallStatusFilter>(filter) { Ticket = TicketManager.Ticket };
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementFirewallStatusDelete(request));
            return result.ToResult();
        }
    }
}
