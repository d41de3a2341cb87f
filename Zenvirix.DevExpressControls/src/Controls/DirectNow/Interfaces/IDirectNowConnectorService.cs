/*
 * Declares the asynchronous calls behind the DirectNow controls. They search assets, read check
 * results and monitoring checks, load device overviews, active customer devices and customer
 * sites, and send commands or open connections. Each member returns a Task of Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.DirectNow;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.Interfaces;

public interface IDirectNowConnectorService
{
    Task<Result<List<DirectNowSearchResultPreviewDTO>>> DirectNowSearchAllAssets(string searchValue);
    Task<Result<List<DirectNowChecksForDeviceDTO>>> DirectNowGetCheckResultsForGivenDevice(int deviceI3D);
    Task<Result<AssetManagementDeviceDTO >> GetAssetManagementDeviceByI3d(int i3d);
    Task<Result<AssetManagementDevicesOverviewResponseDTO >> GetAssetManagementDevicesOverviewsByFilter(AssetManagementDevicesOverviewFilterDTO filter);
    Task<Result<List<AssetManagementDeviceDTO>>> GetAllActiveAssetManagementDevicesFromCustomer(AssetManagementDeviceShortFilter filter);
    Task<Result<List<CustomerSiteDTO>>> GetCustomerSites(CustomerSiteFilter filter);
    Task<Result<List<MonCheckDeviceResultDTO>>> GetMonCheckDeviceResults(MonCheckDeviceResultFilter filter);
    Task<Result<List<MonCheckDTO>>> GetMonChecksByFilter(MonCheckFilter filter);
    /// <summary>
    /// Sending a command returns the non-generic Result, which carries no data back.
    /// </summary>
    Task<Result> SendNewDirectNowCommand(DirectNowCommandDTO command);
    /// <summary>
    /// A connection is requested by the device's GUID string, while the other device calls here
    /// take the integer id.
    /// </summary>
    Task<Result> CreateNewDirectNowConnection(string deviceGuid);
}
