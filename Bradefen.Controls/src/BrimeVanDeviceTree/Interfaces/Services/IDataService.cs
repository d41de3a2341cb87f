/*
 * Declares the asynchronous data contract for the device tree: the tree overview list, single
 * devices, per-device hardware and software details, helpdesk links and customer license data.
 * Every method returns a Task wrapping a Result, so callers await it and then inspect the Result
 * instead of receiving the data directly.
 */
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.BL;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BrimeVanDeviceTree.Interfaces.Services
{
    public interface IDataService
    {
        /// <summary>
        /// Exposes a BradefenWebService instance as a read-only property next to the typed methods.
        /// </summary>
        BradefenWebService WebService { get; }
        Task<Result<List<AssetManagementSNMPDetailDTO>>> GetSnmpDetailsByFilter(GetAllAssetManagementSNMPDetailByCustomerRequest filter);
        Task<Result<List<AssetManagementDeviceDTO>>> GetDevicesByFilter(AssetManagementDeviceFilter filter);
        Task<Result<List<AssetManagementDeviceTreeOverviewDTO>>> GetTreeItems();

        /// <summary>
        /// Returns one device DTO for the given I3D rather than a list.
        /// </summary>
        Task<Result<AssetManagementDeviceDTO>> GetDeviceByI3D(int i3D);

        Task<Result<List<AssetManagementOSDTO>>> GetOSByDeviceId(int deviceId);

        Task<Result<List<AssetManagementMemoryDTO>>> GetAssetManagementMemory(int deviceI3D);

        Task<Result<List<AssetManagementVideoControllerDTO>>> GetDeviceVideoController(int deviceI3D);

        Task<Result<List<AssetManagementMotherboardDTO>>> GetDeviceMotherboard(int deviceI3D);

        Task<Result<List<AssetManagementProcessorDTO>>> GetAssetManagementProcessor(int deviceI3D);

        Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAssetManagementHardDrives(int deviceI3D);

        /// <summary>
        /// Takes the tree overview item itself, not an id, and returns a Result without payload, so
        /// only success or failure comes back.
        /// </summary>
        Task<Result> SaveDeviceToHelpdesk(AssetManagementDeviceTreeOverviewDTO device);

        Task<Result> RemoveDeviceFromHelpdesk(AssetManagementDeviceTreeOverviewDTO device);

        /// <summary>
        /// Keyed by a helpdesk I3D and returns notification DTOs.
        /// </summary>
        Task<Result<List<AssetManagementNotificationDTO>>> LoadDevicesForHelpdesk(int helpdeskI3D);

        Task<Result<List<AssetManagementApplicationDTO>>> GetAllAssetManagementApplication(int deviceId);

        /// <summary>
        /// Same DTO type as the device-scoped method above, but scoped by customer I3D.
        /// </summary>
        Task<Result<List<AssetManagementApplicationDTO>>> GetAssetManagementApplicationByCustomerId(int customerI3D);

        Task<Result<List<DocuboardDashboardLicensesDTO>>> GetDashboardLicensesDataByCustomerI3D(int customerI3D);

        Task<Result<List<DocuboardDashboardLicensesDTO>>> GetDashboardWindowsLicencesDataByCustomerI3D(int customerI3D);

        /// <summary>
        /// Takes only a device I3D, not a filter object.
        /// </summary>
        Task<Result<List<AssetManagementMemoryArrayDTO>>> GetAssetManagementMemoryArraysByFilter(int deviceI3D);
    }
}
