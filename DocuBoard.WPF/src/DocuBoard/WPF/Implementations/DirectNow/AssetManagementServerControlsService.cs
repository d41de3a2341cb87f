using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Implementations.DirectNow
{
    /// <summary>
    /// Gives the controls library the device overview of the program's asset-management service.
    /// </summary>
    public class AssetManagementServerControlsService : IAssetManagementServerService
    {
        private readonly DocuBoard.Contracts.Bradefen.IAssetManagementServerService _assetManagementServerService;

        public AssetManagementServerControlsService(DocuBoard.Contracts.Bradefen.IAssetManagementServerService assetManagementServerService)
        {
            _assetManagementServerService = assetManagementServerService;
        }

        public Task<List<CustomerSiteDeviceOverviewDTO>> GetCustomerSiteDeviceOverviewByFilter(CustomerSiteDeviceOverviewFilter filter)
        {
            return _assetManagementServerService.GetCustomerSiteDeviceOverviewByFilter(filter);
        }
    }
}
