/*
 * Fetches customer site device overviews by filter. Unlike the other services here, it returns a
 * bare list with no Result wrapper.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;

namespace Zenvirix.DevExpressControls.Interfaces;

public interface IAssetManagementServerService
{
    Task<List<CustomerSiteDeviceOverviewDTO>> GetCustomerSiteDeviceOverviewByFilter(
        CustomerSiteDeviceOverviewFilter filter);
}
