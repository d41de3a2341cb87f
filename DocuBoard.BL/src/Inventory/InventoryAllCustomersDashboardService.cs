/*
 * Fetches device and software overviews across all customers from the remote web service and
 * returns each set as a successful result holding a list. Each call passes the caller's filter
 * along with the current session ticket.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.ManagementSuite.Services.Assetmanagement;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
using DocuBoard.Contracts.Inventory;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;

namespace DocuBoard.BL.Inventory {
	public class InventoryAllCustomersDashboardService : IInventoryAllCustomersDashboardService {
		public async Task<Common.Helper.Result<List<AllCustomerDevicesOverviewDTO>>> GetAllCustomerDevicesOverview(
			InventoryAllCustomerDevicesListFilter filter) {
			// A new Request is built on every call, so it carries whatever ticket TicketManager
			// holds at that moment.
			var malResult =
				await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllCustomerDevices(new Request { Ticket = TicketManager.Ticket }, filter))
					.ConfigureAwait(false);

			// ToList copies the returned Data sequence into a new List for the result.
			return Common.Helper.Result.Succeed(malResult.Data.ToList());
		}

		public async Task<Common.Helper.Result<List<AllCustomerSoftwareOverviewDTO>>> GetAllCustomerSoftwareOverview(
			InventoryAllCustomerSoftwareListFilter filter) {
			// Works like the device query but calls GetAllCustomerSoftwares with the software
			// filter.
			var malResult =
				await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllCustomerSoftwares(new Request { Ticket = TicketManager.Ticket }, filter))
					.ConfigureAwait(false);

			return Common.Helper.Result.Succeed(malResult.Data.ToList());
		}
	}
}
