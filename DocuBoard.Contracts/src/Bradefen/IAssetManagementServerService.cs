using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.ClickCounter;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagement;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagement.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using TaldaLia.Bradefen.WebServices.Messages;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.CustomerArea;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using Bradefen.Interfaces.DocuBoard.Misc;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using DocuBoard.Common.Helper;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Interface of the AssetManagementServerService
    /// </summary>
    public interface IAssetManagementServerService
    {
        /// <summary>
        /// Get the local group list with the given filter
        /// </summary>
        /// <param name="filter">Given filter</param>
        /// <returns>WebServiceResult with a list of the filtered AssetManagementLocalGroups</returns>
        Task<DocuBoard.Common.Helper.Result<List<AssetManagementLocalGroupDTO>>> GetLocalGroupListByFilter(AssetManagementLocalGroupFilter filter);

        /// <summary>
        /// Searches the local group list for the given filter and deletes the entries found.
        /// </summary>
        /// <param name="filter">The given filter</param>
        /// <returns>WebServiceResult</returns>
        Task<DocuBoard.Common.Helper.Result> DeleteLocalGroupListByFilter(AssetManagementLocalGroupFilter filter);

        /// <summary>
        /// SaveOrUpdate the given AssetManagementLocalGroup
        /// </summary>
        /// <param name="localGroup">The given AssetManagementLocalGroup</param>
        /// <returns>WebServiceResult with the saved or updated DTO</returns>
        Task<Result<AssetManagementLocalGroupDTO>> SaveOrUpdateLocalGroup(AssetManagementLocalGroupDTO localGroup);

        /// <summary>
        /// Get the Local Group Assignments with the given filter
        /// </summary>
        /// <param name="filter">Given filter</param>
        /// <returns>WebServiceResult with the AssetManagementLocalGroupAssigned that are affected</returns>
        Task<Result<List<AssetManagementLocalGroupAssignedDTO>>> GetLocalGroupAssignmentsByFilter(LocalGroupAssignedFilter filter);

        /// <summary>
        /// SaveOrUpdate the given AssetManagementLocalGroupAssigned
        /// </summary>
        /// <param name="localGroupAssigned">The given AssetManagementLocalGroupAssigned</param>
        /// <returns>WebServiceResult with the saved or updated DTO</returns>
        Task<Result<AssetManagementLocalGroupAssignedDTO>> SaveOrUpdateLocalGroupAssigned(AssetManagementLocalGroupAssignedDTO localGroupAssigned);

        /// <summary>
        /// Gets all AssetManagementDNSServer for customer
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns>WebServiceResult with the AssetManagementDNSServer</returns>
        Task<Result<List<AssetManagementDNSServerDTO>>> GetAllAssetManagementDnsServerByCustomer(int customerId);

        /// <summary>
        /// Saves an AssetManagementDNSServer
        /// </summary>
        /// <param name="assetManagementDnsServerDto"></param>
        /// <returns>WebServiceResult with the AssetManagementDNSServer</returns>
        Task<Result<AssetManagementDNSServerDTO>> SaveAssetManagementDnsServer(AssetManagementDNSServerDTO assetManagementDnsServerDto);

        /// <summary>
        /// Gets all AssetManagementDNSServerSetting for a specific server
        /// </summary>
        /// <param name="dnsServerId"></param>
        /// <returns>WebServiceResult with the AssetManagementDNSServerSetting</returns>
        Task<Result<List<AssetManagementDNSServerSettingDTO>>> GetAllAssetManagementDnsServerSettingByDnsServer(int dnsServerId);

        /// <summary>
        /// Gets all AssetManagementDNSServerZone for a specific server
        /// </summary>
        /// <param name="dnsServerId"></param>
        /// <returns>WebServiceResult with the AssetManagementDNSServerZone</returns>
        Task<Result<List<AssetManagementDNSZoneDTO>>> GetAllAssetManagementDnsZoneByDnsServer(int dnsServerId);

        /// <summary>
        /// Gets all AssetManagementDNSServerStatistic for a specific server
        /// </summary>
        /// <param name="dnsServerId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementDNSServerStatistic</returns>
        Task<Result<List<AssetManagementDNSStatisticDTO>>> GetAllAssetManagementDnsStatisticByDnsServer(int dnsServerId);

        /// <summary>
        /// Saves an AssetManagement ExServer
        /// </summary>
        /// <param name="assetManagementExServerDto"></param>
        /// <returns>WebServiceResult with the saved AssetManagementExServerDTO</returns>
        Task<Result<AssetManagementExServerDTO>> SaveAssetManagementExServer(AssetManagementExServerDTO assetManagementExServerDto);

        /// <summary>
        /// Gets all the AssetManagement ExServer of a customer
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementExServerDTO</returns>
        Task<Result<List<AssetManagementExServerDTO>>> GetAllAssetManagementExServerByCustomer(int customerId);

        /// <summary>
        /// Saves an AssetManagement ExMailboxDatabase
        /// </summary>
        /// <param name="assetManagementExMailboxDatabaseDto"></param>
        /// <returns>WebServiceResult with the saved AssetManagementExMailboxDatabaseDTO</returns>
        Task<Result<AssetManagementExMailboxDatabaseDTO>> SaveAssetManagementExMailboxDatabase(AssetManagementExMailboxDatabaseDTO assetManagementExMailboxDatabaseDto);

        /// <summary>
        /// Gets all AssetManagement ExMailboxDatabase for the given ExchangeServer
        /// </summary>
        /// <param name="exchangeServerId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementExMailboxDatabaseDTO</returns>
        Task<Result<List<AssetManagementExMailboxDatabaseDTO>>> GetAllAssetManagementExMailboxDatabaseByExServer(int exchangeServerId);

        /// <summary>
        /// Saves an AssetManagement ExMailbox
        /// </summary>
        /// <param name="assetManagementExMailboxDto"></param>
        /// <returns>WebServiceResult with the saved AssetManagementExMailboxDTO</returns>
        Task<Result<AssetManagementExMailboxDTO>> SaveAssetManagementExMailbox(AssetManagementExMailboxDTO assetManagementExMailboxDto);

        /// <summary>
        /// Gets all AssetManagement ExMailbox for the given ExMailboxDatabase
        /// </summary>
        /// <param name="exchangeMailboxDbId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementExMailboxDTO</returns>
        Task<Result<List<AssetManagementExMailboxDTO>>> GetAllAssetManagementExMailboxByExMailboxDb(int exchangeMailboxDbId);

        /// <summary>
        /// Saves a AssetManagementExMailboxStatistic
        /// </summary>
        /// <param name="assetManagementExMailboxStatisticDto"></param>
        /// <returns>WebServiceResult with the saved AssetManagementExMailboxStatisticDTO</returns>
        Task<Result<AssetManagementExMailboxStatisticDTO>> SaveAssetManagementExMailboxStatistic(AssetManagementExMailboxStatisticDTO assetManagementExMailboxStatisticDto);

        /// <summary>
        /// Gets all AssetManagementExMailboxStatistic for the given ExchangeMailbox
        /// </summary>
        /// <param name="exchangeMailboxId"></param>
        /// <param name="token"></param>
        /// <returns>WebServiceResult with a list of AssetManagementExMailboxStatisticDTO</returns>
        Task<Result<List<AssetManagementExMailboxStatisticDTO>>> GetAllAssetManagementExMailboxStatisticByExMailbox(int exchangeMailboxId, CancellationToken token);

        /// <summary>
        /// Saves an AssetManagement ExMailboxFolderStatistic
        /// </summary>
        /// <param name="assetManagementExMailboxFolderStatisticDto"></param>
        /// <returns>WebServiceResult with the saved AssetManagementExMailboxFolderStatisticDTO</returns>
        Task<Result<AssetManagementExMailboxFolderStatisticDTO>> SaveAssetManagementExMailboxFolderStatistic(AssetManagementExMailboxFolderStatisticDTO assetManagementExMailboxFolderStatisticDto);

        /// <summary>
        /// Gets all AssetManagement ExMailboxFolderStatistic for the given ExchangeMailbox
        /// </summary>
        /// <param name="exchangeMailboxId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementExMailboxFolderStatisticDTO</returns>
        Task<Result<List<AssetManagementExMailboxFolderStatisticDTO>>> GetAllAssetManagementExMailboxFolderStatisticByExMailbox(int exchangeMailboxId);

        /// <summary>
        /// Saves an AssetManagement ExMailboxPermission
        /// </summary>
        /// <param name="assetManagementExMailboxPermissionDto"></param>
        /// <returns>WebServiceResult with the saved AssetManagementExMailboxPermissionDTO</returns>
        Task<Result<AssetManagementExMailboxPermissionDTO>> SaveAssetManagementExMailboxPermission(AssetManagementExMailboxPermissionDTO assetManagementExMailboxPermissionDto);

        /// <summary>
        /// Gets all AssetManagement ExMailboxPermission for the given ExMailbox
        /// </summary>
        /// <param name="exMailboxId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementExMailboxPermissionDTO</returns>
        Task<Result<List<AssetManagementExMailboxPermissionDTO>>> GetAllAssetManagementExMailboxPermissionByExMailbox(int exMailboxId);

        /// <summary>
        /// Gets all the AssetManagementPrinter for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementPrinterDTO</returns>
        Task<Result<List<AssetManagementPrinterDTO>>> GetAllAssetManagementPrinter(int deviceId);

        /// <summary>
        /// Saves an AssetManagementPrinter entry
        /// </summary>
        /// <param name="assetManagementPrinterDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementPrinter(AssetManagementPrinterDTO assetManagementPrinterDto);

        /// <summary>
        /// Gets an assetManagementDevice object by ID
        /// </summary>
        /// <param name="request"></param>
        /// <returns>WebServiceResult with the AssetManagementDeviceDTO object</returns>
        Task<Result<AssetManagementDeviceDTO>> GetAssetManagementDeviceById(GetAssetManagementDeviceByIdentifierRequest request);

        /// <summary>
        /// Gets the active AssetManagement Devices from a Customer
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult with a list of AssetManagementDeviceDTO</returns>
        Task<Result<List<AssetManagementDeviceDTO>>> GetAllActiveAssetManagementDevicesFromCustomer(AssetManagementDeviceShortFilter filter);
        /// <summary>
        /// Gets all AssetManagement Devices from a Customer
        /// </summary>
        /// <param name="request"></param>
        /// <returns>WebServiceResult with a list of AssetManagementDevices</returns>
        Task<Result<List<AssetManagementDeviceDTO>>> GetAllAssetManagementDeviceByCustomer(GetAssetManagementDeviceByIdentifierRequest request);

        /// <summary>
        /// Gets a AssetManagement Device by filter request.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult with the requested device</returns>
        Task<Result<AssetManagementDeviceResponseDTO>> GetAssetManagementDeviceByFilter(AssetManagementDeviceFilter filter);

        /// <summary>
        /// Gets an assetManagementDevice object by I3D
        /// </summary>
        /// <param name="id"></param>
        /// <returns>WebServiceResult with the AssetManagementDeviceDTO object</returns>
        Task<Result<AssetManagementDeviceDTO>> GetAssetManagementDeviceById(int id);

        /// <summary>
        /// Save or update a AssetManagement Device given full DTO.
        /// Insert new entry if DTO has no ID.
        /// </summary>
        /// <param name="assetManagementDeviceDto"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result<AssetManagementDeviceDTO>> SaveAssetManagementDevice(SaveAssetManagementDeviceRequest assetManagementDeviceDto);

        /// <summary>
        /// Get AssetManagementDeviceShortDTO list with the given filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult with the list of AssetManagementDeviceShortDTO</returns>
        Task<Result<List<AssetManagementDeviceShortDTO>>> GetAssetManagementDeviceShortList(AssetManagementDeviceShortFilter filter);

        /// <summary>
        /// Gets all assetManagementDeviceWithOs for a customerSite
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult with the assetManagementDeviceWithOsList</returns>
        Task<Result<List<AssetManagementDeviceWithOsDTO>>> GetAssetManagementDeviceWithOsList(AssetManagementDeviceWithOsFilter filter);

        /// <summary>
        /// Gets all assetManagementOsList for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with the list of assetManagementOsList</returns>
        Task<Result<List<AssetManagementOSDTO>>> GetAllAssetManagementOs(int deviceId);

        /// <summary>
        /// Gets all assetManagementOsList for a customer
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns>WebServiceResult with the List of assetManagementOsList</returns>
        Task<Result<List<AssetManagementOSDTO>>> GetAssetManagementOsByCustomerId(int customerId);

        /// <summary>
        /// Get all distinct AssetManagementOsList
        /// </summary>
        /// <returns>WebServiceResult with the list of assetManagementOsList</returns>
        Task<Result<List<AssetManagementOSDTO>>> GetAllAssetManagementOsList();

        /// <summary>
        /// Saves an AssetManagementOs entry
        /// </summary>
        /// <param name="assetManagementOsDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementOs(AssetManagementOSDTO assetManagementOsDto);

        /// <summary>
        /// Gets all assetManagementApplication for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with the list of AssetManagementApplication</returns>
        Task<Result<List<AssetManagementApplicationDTO>>> GetAllAssetManagementApplication(int deviceId);

        /// <summary>
        /// Gets all AssetManagement Application by given filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult with the list of AssetManagementApplication</returns>
        Task<Result<List<AssetManagementApplicationDTO>>> GetAssetManagementApplicationByFilter(AssetManagementApplicationFilter filter);

        /// <summary>
        /// Gets all distinct AssetManagementApplications
        /// </summary>
        /// <returns>WebServiceResult with a list of AssetManagementApplicationNames</returns>
        Task<List<AssetManagementApplicationDTO>> GetAllAssetManagementApplicationList();

        /// <summary>
        /// Gets all assetManagement Application for a customer.
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns>WebServiceResult with the list of AssetManagementApplication</returns>
        Task<Result<List<AssetManagementApplicationDTO>>> GetAssetManagementApplicationByCustomerId(int customerId);

        /// <summary>
        /// Saves a new assetManagementApplication.
        /// </summary>
        /// <param name="assetManagementApplicationDto"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> SaveAssetManagementApplication(List<AssetManagementApplicationDTO> assetManagementApplicationDto);

        /// <summary>
        /// Save an DalrotiaDeviceInformation as DalrotiaSystemInformation
        /// </summary>
        /// <param name="licenseHash"></param>
        /// <param name="deviceI3D"></param>
        /// <returns></returns>
        Task DeleteAndUpdateAssetManagementDalrotiaInformation(AssetManagementDalrotiaDeviceInformationDTO licenseHash, int deviceI3D);

        /// <summary>
        /// Save an DalrotiaConfiguration as DalrotiaSystemInformation
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="deviceI3D"></param>
        /// <returns></returns>
        Task DeleteAndUpdateAssetManagementDalrotiaConfigurationAsync(AssetManagementDalrotiaConfigurationDTO configuration, int deviceI3D);

        /// <summary>
        /// Deletes the assetManagementantivirusproducts matching the given filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> DeleteAssetManagementAntivirusProducts(AssetManagementAntivirusProductFilter filter);

        /// <summary>
        /// Saves a new assetManagementantivirusproducts
        /// </summary>
        /// <param name="products"></param>
        /// <returns></returns>
        Task<Result> SaveAssetManagementAntivirusProducts(List<AssetManagementAntivirusProductDTO> products);

        /// <summary>
        /// Delete the AssetManagementBatteryInfo list on the given filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult</returns>
        Task<DocuBoard.Common.Helper.Result> DeleteAssetManagementBatteryInfos(AssetManagementBatteryInfoFilter filter);

        /// <summary>
        /// Save a AssetManagementBatteryInfo list
        /// </summary>
        /// <param name="infos"></param>
        /// <returns>WebServiceResult</returns>
        Task<DocuBoard.Common.Helper.Result> SaveAssetManagementBatteryInfos(List<AssetManagementBatteryInfoDTO> infos);

        /// <summary>
        /// Deletes an AssetManagementApplication Entity
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> DeleteAssetManagementApplication(AssetManagementApplicationFilter filter);

        /// <summary>
        /// Gets all AssetManagementService for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with the list of AssetManagementService</returns>
        Task<Result<List<AssetManagementServiceDTO>>> GetAllAssetManagementService(int deviceId);

        /// <summary>
        /// Gets a list of AssetManagementService by a defined filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult with AssetManagementServiceDTO list</returns>
        Task<Result<List<AssetManagementServiceDTO>>> GetAllAssetManagementServicesByFilter(AssetManagementServiceFilter filter);

        /// <summary>
        /// Saves a list of AssetManagementService objects
        /// </summary>
        /// <param name="services"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> SaveAssetManagementServiceList(List<AssetManagementServiceDTO> services);

        /// <summary>
        /// Get all distinct wmi information about installed services
        /// </summary>
        /// <returns>WebServiceResult with all distinct wmi information about installed services</returns>
        Task<DocuBoard.Common.Helper.Result<List<AssetManagementServiceNameDTO>>> GetAssetManagementServiceListDistinct();

        /// <summary>
        /// Gets all AssetManagementPatch for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with the list of AssetManagementPatch</returns>
        Task<Result<List<AssetManagementPatchDTO>>> GetAllAssetManagementPatch(int deviceId);

        /// <summary>
        /// Saves a list of new AssetManagementPatch
        /// </summary>
        /// <param name="assetManagementPatches"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> SaveAssetManagementPatchList(List<AssetManagementPatchDTO> assetManagementPatches);

        /// <summary>
        /// Gets all all logical devices for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with the AssetManagementLogicalDevice list</returns>
        Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllAssetManagementLogicalDeviceByDeviceI3D(int deviceId);

        /// <summary>
        /// Gets all all logical devices
        /// </summary>
        /// <returns>WebServiceResult with the AssetManagementLogicalDevice list</returns>
        Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllAssetManagementLogicalDevice();

        /// <summary>
        /// Gets all logical device dtos by a given customer id.
        /// </summary>
        /// <param name="customerI3D"></param>
        /// <returns>WebServiceResult with the list of logical device dtos.</returns>
        Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAssetManagementLogicalDeviceByCustomerId(int customerI3D);

        /// <summary>
        /// Saves an AssetManagementLogicalDevice entry
        /// </summary>
        /// <param name="assetManagementLogicalDeviceDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementLogicalDevice(AssetManagementLogicalDeviceDTO assetManagementLogicalDeviceDto);

        /// <summary>
        /// Deletes every AssetManagementLogicalDevice meeting the given filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> DeleteAssetManagementLogicalDevicesByFilter(AssetManagementLogicalDeviceFilter filter);

        /// <summary>
        /// Save an AssetManagement DeviceRestart
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> UpdateAssetManagementDeviceRestart(AssetManagementDeviceRestartUpdateDTO dto);

        /// <summary>
        /// Get all PhysicalDrives for the given device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with the list of AssetManagementPhysicalDriveDTO</returns>
        Task<Result<List<AssetManagementPhysicalDriveDTO>>> GetAllAssetManagementPhysicalDrive(int deviceId);

        /// <summary>
        /// Saves an AssetManagement PhysicalDrive object
        /// </summary>
        /// <param name="assetManagementPhysicalDriveDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementPhysicalDrive(AssetManagementPhysicalDriveDTO assetManagementPhysicalDriveDto);

        /// <summary>
        /// Gets all AssetManagement MappedDrives for the given device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with the list of AssetManagementMappedDriveDTO</returns>
        Task<Result<List<AssetManagementMappedDriveDTO>>> GetAssetManagementMappedDriveByDeviceI3D(int deviceId);

        /// <summary>
        /// Saves an AssetManagement MappedDrive
        /// </summary>
        /// <param name="assetManagementMappedDriveDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementMappedDrive(AssetManagementMappedDriveDTO assetManagementMappedDriveDto);

        /// <summary>
        /// Saves an AssetManagement PortList
        /// </summary>
        /// <param name="assetManagementPortDto"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> SaveAssetManagementPortList(List<AssetManagementPortDTO> assetManagementPortDto);

        /// <summary>
        /// Gets the EULA entries of deployable package versions that match the given filter.
        /// </summary>
        Task<DocuBoard.Common.Helper.Result<List<DeployablePackageVersionEulaDTO>>> GetAllPackageVersionEulaDtos(DeployablePackageVersionEulaFilter filter);

        /// <summary>
        /// Starts a sync of the deployable packages. It takes no arguments and returns only a
        /// Result, so any data produced by the sync has to be read afterwards through
        /// GetLastSyncDate, GetUpdatedVersions or GetAllPackageVersionEulaDtos.
        /// </summary>
        Task<Result> SyncDeployablePackages();

        /// <summary>
        /// Gets the date of the last deployable package sync, wrapped in a DTO. Together with
        /// GetUpdatedVersions it lets a caller read the last sync date and then ask which package
        /// versions changed after it.
        /// </summary>
        Task<Result<LastDeploymentSyncDateDTO>> GetLastSyncDate();

        /// <summary>
        /// Gets information about packages updated relative to the given previous sync date. The
        /// date is a plain DateTime with no kind or offset in the signature, so caller and server
        /// must agree on whether it is local or universal time, or the comparison can include or
        /// skip packages near the boundary.
        /// </summary>
        Task<Result<List<UpdatedPackagesInfoDTO>>> GetUpdatedVersions(DateTime previousSyncDate);

        /// <summary>
        /// Reports whether a deployable package sync is currently running. Callers can check this
        /// before calling SyncDeployablePackages or GetLastSyncDate, since a sync that is still
        /// running may not yet have moved the last sync date.
        /// </summary>
        Task<Result<bool>> IsDeployablePackageSyncRunning();

        /// <summary>
        /// Saves a list of AssetManagementDrivers
        /// </summary>
        /// <param name="assetManagementDriverDto"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> SaveAssetManagementDriverList(List<AssetManagementDriverDTO> assetManagementDriverDto);

        /// <summary>
        /// Gets all AssetManagementDriver for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with the list of AssetManagementDriver</returns>
        Task<Result<List<AssetManagementDriverDTO>>> GetAllAssetManagementDriver( AssetManagementDriverFilter deviceId);

        /// <summary>
        /// Gets all AssetManagement RaidController for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementRaidControllerDTO</returns>  
        Task<Result<List<AssetManagementRAIDControllerDTO>>> GetAllAssetManagementRaidController(int deviceId);

        /// <summary>
        /// Saves an AssetManagement RaidController
        /// </summary>
        /// <param name="assetManagementRaidControllerDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementRaidController(AssetManagementRAIDControllerDTO assetManagementRaidControllerDto);

        /// <summary>
        /// Gets all AssetManagement VideoController for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementVideoControllerDTO</returns>  
        Task<Result<List<AssetManagementVideoControllerDTO>>> GetAllAssetManagementVideoController(int deviceId);

        /// <summary>
        /// Saves an AssetManagement VideoController
        /// </summary>
        /// <param name="assetManagementVideoControllerDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementVideoController(AssetManagementVideoControllerDTO assetManagementVideoControllerDto);

        /// <summary>
        /// Gets all AssetManagement UsbDevice for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementUSBDeviceDTO</returns>
        Task<Result<List<AssetManagementUSBDeviceDTO>>> GetAllAssetManagementUsbDevice(int deviceId);

        /// <summary>
        /// Saves an AssetManagement UsbDevice
        /// </summary>
        /// <param name="assetManagementUsbDeviceDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementUsbDevice(AssetManagementUSBDeviceDTO assetManagementUsbDeviceDto);
        /// <summary>
        /// Gets all AssetManagementNetworkAdapters for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>
        /// WebServiceResult with the list of AssetManagementNetworkAdapter
        /// </returns>
        Task<Result<List<AssetManagementNetworkAdapterDTO>>> GetAllAssetManagementNetworkAdapter(int deviceId);

        /// <summary>
        /// Gets all AssetManagementNetworkAdapters for a customer
        /// </summary>
        /// <param name="customerI3D"></param>
        /// <returns>WebServiceResult with the list of AssetManagementNetworkAdapter <see cref="List{AssetManagementNetworkAdapterDTO}"/>.</returns>
        Task<Result<List<AssetManagementNetworkAdapterDTO>>> GetAllAssetManagementNetworkAdapterByCustomer(int customerI3D);

        /// <summary>
        /// Saves an AssetManagement NetworkAdapter
        /// </summary>
        /// <param name="assetManagementNetworkAdapterDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementNetworkAdapter(AssetManagementNetworkAdapterDTO assetManagementNetworkAdapterDto);

        /// <summary>
        /// Saves new network adapter configurations and updates existing ones in a single call. The
        /// result is a list, not a single id, so each element can carry the values stored on the
        /// server; callers that need the ids of new entries should read them from this result
        /// rather than from the list they passed in.
        /// </summary>
        Task<Result<List<AssetManagementNetworkAdapterConfigurationDTO>>> SaveOrUpdateAssetManagementNetworkAdapterConfiguration(List<AssetManagementNetworkAdapterConfigurationDTO> assetManagementNetworkAdapterConfigurations);

        /// <summary>
        /// Deletes the network adapter configurations that match the given filter. Unlike the other
        /// delete methods in this contract, the result carries a list of ints rather than a bare
        /// success flag, so callers can see which entries the call reports back instead of only
        /// whether it succeeded.
        /// </summary>
        Task<Result<List<int>>> DeleteAssetManagementNetworkAdapterConfiguration(AssetManagementNetworkAdapterConfigurationFilter filter);

        /// <summary>
        /// Gets all AssetManagement Processor for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementProcessorDTO</returns>       
        Task<Result<List<AssetManagementProcessorDTO>>> GetAllAssetManagementProcessor(int deviceId);

        /// <summary>
        /// Saves an AssetManagement Processor
        /// </summary>
        /// <param name="assetManagementProcessorDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementProcessor(AssetManagementProcessorDTO assetManagementProcessorDto);

        /// <summary>
        /// Gets all AssetManagement Motherboard for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with a list of AssetManagementMotherboardDTO</returns>
        Task<Result<List<AssetManagementMotherboardDTO>>> GetAllAssetManagementMotherboard(int deviceId);

        /// <summary>
        /// Saves an AssetManagement Motherboard
        /// </summary>
        /// <param name="assetManagementMotherboardDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementMotherboard(AssetManagementMotherboardDTO assetManagementMotherboardDto);

        /// <summary>
        /// Gets all AssetManagement Memory for a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>WebServiceResult with the list of AssetManagementMemory</returns>
        Task<Result<List<AssetManagementMemoryDTO>>> GetAllAssetManagementMemory(int deviceId);

        /// <summary>
        /// Saves an AssetManagement Memory
        /// </summary>
        /// <param name="assetManagementMemoryDto"></param>
        /// <returns>WebServiceResult with the updated i3d</returns>
        Task<Result<int>> SaveAssetManagementMemory(AssetManagementMemoryDTO assetManagementMemoryDto);

        /// <summary>
        /// Saves a AssetManagementMemoryArray list in the database and returns the created or updated data
        /// </summary>
        /// <param name="arrays"></param>
        /// <returns></returns>
        Task<Result<List<ResultDTO<AssetManagementMemoryArrayDTO>>>> SaveAssetManagementMemoryArrays(List<AssetManagementMemoryArrayDTO> arrays);

        /// <summary>
        /// Returns a list of AssetManagementMemoryArrayDTO filtered by the specified filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementMemoryArrayDTO>>> GetAssetManagementMemoryArraysByFilter(AssetManagementMemoryArrayFilter filter);

        /// <summary>
        /// Deletes a list of AssetManagementMemoryArrayDTO filtered by the specified filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        Task<Result> DeleteAssetManagementMemoryArrayByFilter(AssetManagementMemoryArrayFilter filter);

        /// <summary>
        /// Saves some last update entity on the server
        /// </summary>
        /// <param name="device"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> SaveAssetManagementDeviceLastUpdateEntity(AssetManagementDeviceLastUpdateEntityDTO device);

        /// <summary>
        /// Saves a WMI information
        /// </summary>
        /// <returns></returns>
        Task<AssetManagementDeviceDTO> SaveAssetManagementWmiInformationAsync(AssetManagementWMIInformationDTO wmiInformation, int customerI3D, int? customerSiteI3D, CancellationToken token = default);

        /// <summary>
        /// Elevate an assetManagementDeviceType object to a server
        /// </summary>
        /// <param name="deviceI3D"></param>
        /// <returns></returns>
        Task ElevateAssetManagementDeviceToServer(int deviceI3D);

        /// <summary>
        /// Get the logged in employee for the user client
        /// </summary>
        /// <returns></returns>
        Task<Result<EmployeePreviewDTO>> GetLoggedInUser();

        /// <summary>
        /// Gets an AddressContactPicture by it's ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns>AddressContactPictureDTO</returns>
        Task<Result<AddressContactPictureDTO>> GetAddressContactPictureById(int id);

        /// <summary>
        /// Get all addressContacts from a customer
        /// </summary>
        /// <returns>List with AddressContactDTO</returns>
        Task<Result<List<AddressContactDTO>>> GetAddressContactsFromCustomer(int customerI3D);

        /// <summary>
        /// Save an addressContactDTO or update it if it exists
        /// </summary>
        /// <param name="addressContact"></param>
        Task<Result<int?>> SaveAddressContact(AddressContactDTO addressContact);

        /// <summary>
        /// Delete all AssetManagementDevice on a list (needs ID or i3d)
        /// </summary>
        /// <param name="i3d"></param>
        /// <returns></returns>
        Task<Result> DeleteAssetManagementDevices(List<int> i3d);

        /// <summary>
        /// Deletes every AssetManagementSnmpDetail entry with the given id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Success or Fail depending on server state and existing ids</returns>
        Task<DocuBoard.Common.Helper.Result> DeleteAssetManagementSnmpDetailById(int id);

        /// <summary>
        /// Deletes every AssetManagementExServer entry with the given id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Success or Fail depending on server state and existing ids</returns>
        Task<DocuBoard.Common.Helper.Result> DeleteAssetManagementExServerById(int id);

        /// <summary>
        /// Deletes every AssetManagementDnsServer entry with the given id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Success or Fail depending on server state and existing ids</returns>
        Task<DocuBoard.Common.Helper.Result> DeleteAssetManagementDnsServerById(int id);

        /// <summary>
        /// Gets a AssetManagementCommentDTO list by a given AssetManagementCommentFilter.
        /// </summary>
        /// <param name="assetManagementCommentFilter"></param>
        /// <returns>WebserviceResult with the AssetManagementCommentDTO list.</returns>
        Task<Result<AssetManagementCommentResponseDTO>> GetAssetManagementCommentByFilter(AssetManagementCommentFilter assetManagementCommentFilter);

        /// <summary>
        /// Save an AssetManagement Comment
        /// </summary>
        /// <param name="assetManagementCommentDto"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result<AssetManagementCommentDTO>> SaveAssetManagementComment(AssetManagementCommentDTO assetManagementCommentDto);

        /// <summary>
        /// Deletes an AssetManagement Comment with the given filters
        /// </summary>
        /// <param name="assetManagementCommentFilter"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result> DeleteAssetManagementCommentByFilter(AssetManagementCommentFilter assetManagementCommentFilter);

        /// <summary>
        /// Deletes an AssetManagement FolderInformation Entry with the given filter
        /// </summary>
        /// <param name="assetManagementFolderInformationFilter"></param>
        /// <returns>Webserviceresult</returns>
        Task<Result> DeleteAssetManagementFolderInformationByFilter(AssetManagementFolderInformationFilter assetManagementFolderInformationFilter);

        /// <summary>
        /// Gets a FolderPermission list with the given filter.
        /// </summary>
        /// <param name="assetManagementFolderPermissionFilter"></param>
        /// <returns>WebserviceResult with the FolderPermission list.</returns>
        Task<Result<AssetManagementFolderPermissionResponseDTO>> GetAssetManagementFolderPermissionByFilter(AssetManagementFolderPermissionFilter assetManagementFolderPermissionFilter);

        /// <summary>
        /// Gets the contact departments that match the given filter. The filter type is written
        /// with the global:: prefix and its full namespace so that it resolves to the business
        /// logic type no matter which of the imported namespaces also declare a type with that
        /// name.
        /// </summary>
        Task<Result<List<ContactDepartmentDTO>>> GetContactDepartments(global::Bradefen.BusinessLogic.CustomerArea.ContactDepartmentFilter filter);

        /// <summary>
        /// Gets all applications in their lite DTO form. It has no filter, so the result covers
        /// every application the server returns.
        /// </summary>
        Task<Result<List<AssetManagementApplicationLiteDTO>>> GetAllApplicationsLite();

        /// <summary>
        /// Gets the applications that match the given filter. It uses the same filter type as
        /// GetAssetManagementApplicationByFilter and DeleteAssetManagementApplication, so a filter
        /// passed here selects the same kind of entries as in those calls.
        /// </summary>
        Task<Result<List<AssetManagementApplicationDTO>>> GetApplicationsByFilter(AssetManagementApplicationFilter filter);

        /// <summary>
        /// Gets an assetManagementAntivirusInformation list by a given AssetManagementAntivirusInformationFilter.
        /// </summary>
        /// <param name="assetManagementAntivirusInformationFilter"></param>
        /// <returns>WebserviceResult with the AssetManagementAntivirusInformation list.</returns>
        Task<Result<AssetManagementAntivirusInformationResponseDTO>> GetAssetManagementAntivirusInformationByFilter(AssetManagementAntivirusInformationFilter assetManagementAntivirusInformationFilter);

        /// <summary>
        /// Save an AssetManagement AntivirusInformation
        /// </summary>
        /// <param name="assetManagementAntivirusInformationDto"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result<AssetManagementAntivirusInformationDTO>> SaveAssetManagementAntivirusInformation(AssetManagementAntivirusInformationDTO assetManagementAntivirusInformationDto);

        /// <summary>
        /// Deletes an AssetManagement AntivirusInformation with the given filters
        /// </summary>
        /// <param name="assetManagementAntivirusInformationFilter"></param>
        /// <returns>WebServiceResult</returns>
        Task<Result<bool>> DeleteAssetManagementAntivirusInformationByFilter(AssetManagementAntivirusInformationFilter assetManagementAntivirusInformationFilter);

        /// <summary>
        /// Gets the device tree information entries that match the given filter.
        /// </summary>
        Task<Result<List<AssetManagementDeviceTreeInformationDTO>>> GetAssetManagementDeviceTreeInformation(AssetManagementDeviceTreeInformationFilter filter);

        /// <summary>
        /// Gets device overviews for the given filter. The result is a response DTO rather than a
        /// bare list, in line with the other filter queries here that return a ResponseDTO.
        /// </summary>
        Task<Result<AssetManagementDevicesOverviewResponseDTO>> GetAssetManagementDevicesOverviewsByFilter(AssetManagementDevicesOverviewFilterDTO filter);

        /// <summary>
        /// Gets the device overview per customer site for the given filter. Unlike most methods
        /// here, it returns the list directly without a Result wrapper, so a failure cannot come
        /// back as a failed Result and has to surface through the task itself.
        /// </summary>
        Task<List<CustomerSiteDeviceOverviewDTO>> GetCustomerSiteDeviceOverviewByFilter(CustomerSiteDeviceOverviewFilter filter);

        /// <summary>
        /// Gets folder information for the given filter. The response DTO comes back without a
        /// Result wrapper, so errors reach the caller through the task rather than as a failed
        /// Result. The same filter type is used by DeleteAssetManagementFolderInformationByFilter,
        /// so a filter checked with this call selects the entries that the delete would remove.
        /// </summary>
        Task<AssetManagementFolderInformationResponseDTO> GetAssetManagementFolderInformationByFilter(AssetManagementFolderInformationFilter filter);

        /// <summary>
        /// Gets the custom design settings. It takes no key, so the settings are the same for every
        /// caller of this service.
        /// </summary>
        Task<Result<CustomBrimeVanDesignSettingsDTO>> GetCustomBrimeVanDesignSettings();

        /// <summary>
        /// Saves the custom design settings, or updates them if they already exist, and returns the
        /// stored settings. Callers should keep working with the returned DTO instead of the one
        /// they sent, because the returned one reflects what the server stored.
        /// </summary>
        Task<Result<CustomBrimeVanDesignSettingsDTO>> SaveOrUpdateCustomBrimeVanDesignSettings(CustomBrimeVanDesignSettingsDTO dto);

        /// <summary>
        /// Save a AssetManagementNetworkDiscoveryObject list
        /// </summary>
        /// <param name="listToSave"></param>
        /// <returns>The saved AssetManagementNetworkDiscoveryObject list</returns>
        Task<List<AssetManagementNetworkDiscoveryObjectDTO>> SaveOrUpdateAssetManagementNetworkDiscoveryObjects(List<AssetManagementNetworkDiscoveryObjectDTO> listToSave);

        /// <summary>
        /// Gets inventory information for the given filter. The list is returned without a Result
        /// wrapper, so callers cannot tell an empty match from a failure by looking at a status
        /// value.
        /// </summary>
        Task<List<AssetManagementInventoryInformationDTO>> GetInventoryInformation(AssetManagementInventoryInformationFilter filter);

        /// <summary>
        /// Save a click counter
        /// </summary>
        /// <param name="clickCounter"></param>
        /// <returns>WebservicerResult</returns>
        Task<Result> SaveClickCounter(DeviceClickCounterUnassignedDTO clickCounter);

        /// <summary>
        /// Gets the click counter by printerId
        /// </summary>
        /// <param name="printerI3D">I3d of printer</param>
        /// <returns>WebserviceResult</returns>
        Task<Result<List<DeviceClickCounterUnassignedDTO>>> GetClickCounterByPrinterId(int printerI3D);
    }
}
