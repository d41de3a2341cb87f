/*
 * Declares two read-only overviews across all customers, one of devices and one of software, each
 * with its own filter type and a Result-wrapped list.
 */
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Inventory
{
    public interface IInventoryAllCustomersDashboardService
    {
        Task<Result<List<AllCustomerDevicesOverviewDTO>>> GetAllCustomerDevicesOverview(InventoryAllCustomerDevicesListFilter filter);

        Task<Result<List<AllCustomerSoftwareOverviewDTO>>> GetAllCustomerSoftwareOverview(InventoryAllCustomerSoftwareListFilter filter);
    }
}
