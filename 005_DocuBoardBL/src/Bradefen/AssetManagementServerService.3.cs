using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.Sales;
using TaldaLia.Bradefen.WebServices.Messages;
using Bradefen.Application.Websites;
using Bradefen.Application.WebServices.Monitoring.AssetManagement.Device;
using Bradefen.Application.WebServices.Monitoring.AssetManagement.Helper;
using Bradefen.Application.WebServices.Monitoring.AssetManagement.MemoryArray;
using Bradefen.Base.Extensions;
using Bradefen.Base.Helper;
using Bradefen.BusinessLogic;
using Bradefen.BusinessLogic.CustomerArea;
using Bradefen.BusinessLogic.DataAccess;
using Bradefen.BusinessLogic.DataAccess.Interfaces;
using Bradefen.BusinessLogic.Filters;
using Bradefen.BusinessLogic.Monitoring;
using Bradefen.BusinessLogic.Tools.AssetManagement;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.CustomerArea;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.AssetManagement.WmiHelper;
using Bradefen.Data.WebServices.Monitoring.AssetManagement.WmiHelper.OperatingSystemHelper;
using Bradefen.Data.WebServices.Monitoring.BradefenService;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.DataAccess;
using Bradefen.Interfaces.DocuBoard.Misc;
using Bradefen.Util;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Socket;
using DocuBoard.Socket.PipeSocket;
using DocuBoard.Socket.Socket;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        /// <summary>
        /// Every member opens its own session and disposes it before returning. Exceptions become
        /// ServerError with the exception message as text, except in the members noted separately.
        /// </summary>
        public async Task<Result<List<AssetManagementUSBDeviceDTO>>> GetAllAssetManagementUsbDevice(int deviceId)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    List<AssetManagementUSBDeviceCollectionDTO> usbDevices = await AssetManagementUsbDeviceAccess.GetUSBDevicesByCollection(session, deviceId);
                    // Cast succeeds only when every collection DTO is assignable to
                    // AssetManagementUSBDeviceDTO. Otherwise it throws InvalidCastException, which
                    // the catch reports as ServerError. The same holds for every other Cast call
                    // in this class.
                    List<AssetManagementUSBDeviceDTO> usbDevicesDTOs = usbDevices.Cast<AssetManagementUSBDeviceDTO>().ToList();
                    return new Result<List<AssetManagementUSBDeviceDTO>>(StatusCode.OK, usbDevicesDTOs);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementUSBDeviceDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<int>> SaveAssetManagementUsbDevice(AssetManagementUSBDeviceDTO assetManagementUsbDeviceDto)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    DataSaveResult<int> result = await AssetManagementUsbDeviceAccess.SaveUSBDevice(session, assetManagementUsbDeviceDto);
                    // The fallback text keeps the error message non-null when the access layer
                    // reports a failure without one. On success, result.ID is returned with OK.
                    return result.IsSuccess ? new Result<int>(StatusCode.OK, result.ID) : new Result<int>(StatusCode.ServerError, errorMessage: result.ErrorMessage ?? "SaveAssetManagementUsbDevice");
                }
            }
            catch (Exception e)
            {
                return new Result<int>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<AssetManagementNetworkAdapterDTO>>> GetAllAssetManagementNetworkAdapter(int deviceId)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    List<AssetManagementNetworkAdapterCollectionDTO> networkAdapter = await AssetManagementNetworkAdapterAccess.GetNetworkAdapterByCollection(session, deviceId);
                    List<AssetManagementNetworkAdapterDTO> networkAdapterDTOs = networkAdapter.Cast<AssetManagementNetworkAdapterDTO>().ToList();
                    return new Result<List<AssetManagementNetworkAdapterDTO>>(StatusCode.OK, networkAdapterDTOs);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementNetworkAdapterDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        /// <summary>
        /// Returns adapters for all devices of one customer, not for a single device.
        /// </summary>
        public async Task<Result<List<AssetManagementNetworkAdapterDTO>>> GetAllAssetManagementNetworkAdapterByCustomer(int customerI3D)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    List<AssetManagementNetworkAdapterCollectionDTO> ips = await AssetManagementNetworkAdapterAccess.GetAllAssetManagementNetworkAdapterByCustomer(session, customerI3D);
                    List<AssetManagementNetworkAdapterDTO> networkAdapterDTOs = ips.Cast<AssetManagementNetworkAdapterDTO>().ToList();
                    return new Result<List<AssetManagementNetworkAdapterDTO>>(StatusCode.OK, networkAdapterDTOs);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementNetworkAdapterDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<int>> SaveAssetManagementNetworkAdapter(AssetManagementNetworkAdapterDTO assetManagementNetworkAdapterDto)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    DataSaveResult<int> result = await AssetManagementNetworkAdapterAccess.SaveNetworkAdapter(session, assetManagementNetworkAdapterDto);
                    // The fallback text names the DTO rather than the method, so it differs from
                    // the method name.
                    return result.IsSuccess ? new Result<int>(StatusCode.OK, result.ID) : new Result<int>(StatusCode.ServerError, errorMessage: result.ErrorMessage ?? "SaveAssetManagementNetworkAdapterDto");
                }
            }
            catch (Exception e)
            {
                return new Result<int>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<AssetManagementNetworkAdapterConfigurationDTO>>> SaveOrUpdateAssetManagementNetworkAdapterConfiguration(List<AssetManagementNetworkAdapterConfigurationDTO> assetManagementNetworkAdapterConfigurations)
        {
            try
            {
                List<AssetManagementNetworkAdapterConfigurationDTO> assetManagementNetworkAdapterConfigurationsToReturn = new List<AssetManagementNetworkAdapterConfigurationDTO>();

                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // Configurations are saved one at a time on the shared session. The first
                    // failed save returns ServerError and drops the list collected so far. An
                    // empty input returns OK with an empty list.
                    foreach (AssetManagementNetworkAdapterConfigurationDTO configuration in assetManagementNetworkAdapterConfigurations)
                    {
                        DataSaveResult<int> result = await AssetManagementNetworkAdapterConfigurationAccess.SaveNetworkAdapterConfiguration(session, configuration);

                        if (result.IsSuccess)
                        {
                            // The returned entries are the input objects as passed in. Each is
                            // added only after its own save succeeded.
                            assetManagementNetworkAdapterConfigurationsToReturn.Add(configuration);

                            continue;
                        }

                        return new Result<List<AssetManagementNetworkAdapterConfigurationDTO>>(StatusCode.ServerError, errorMessage: result.ErrorMessage ?? "SaveOrUpdateAssetManagementNetworkAdapterConfiguration");
                    }

                    return new Result<List<AssetManagementNetworkAdapterConfigurationDTO>>(StatusCode.OK, assetManagementNetworkAdapterConfigurationsToReturn);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementNetworkAdapterConfigurationDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<int>>> DeleteAssetManagementNetworkAdapterConfiguration(AssetManagementNetworkAdapterConfigurationFilter filter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    List<int> result = await AssetManagementNetworkAdapterConfigurationAccess.DeleteNetworkAdapterConfiguration(session, filter);

                    // The list from the access layer is passed through unchanged with OK, and an
                    // empty list still counts as success.
                    return new Result<List<int>>(StatusCode.OK, result);
                }
            }
            catch (Exception e)
            {
                return new Result<List<int>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<AssetManagementProcessorDTO>>> GetAllAssetManagementProcessor(int deviceId)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    List<AssetManagementProcessorCollectionDTO> processors = await AssetManagementProcessorAccess.GetProcessorsByCollection(session, deviceId);
                    List<AssetManagementProcessorDTO> processorsDTOs = processors.Cast<AssetManagementProcessorDTO>().ToList();
                    return new Result<List<AssetManagementProcessorDTO>>(StatusCode.OK, processorsDTOs);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementProcessorDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<int>> SaveAssetManagementProcessor(AssetManagementProcessorDTO assetManagementProcessorDto)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    DataSaveResult<int> result = await AssetManagementProcessorAccess.SaveAssetManagementProcessor(session, assetManagementProcessorDto);
                    return result.IsSuccess ? new Result<int>(StatusCode.OK, result.ID) : new Result<int>(StatusCode.ServerError, errorMessage: result.ErrorMessage ?? "SaveAssetManagementProcessor");
                }
            }
            catch (Exception e)
            {
                return new Result<int>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<AssetManagementMotherboardDTO>>> GetAllAssetManagementMotherboard(int deviceId)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    List<AssetManagementMotherboardCollectionDTO> motherboard = await AssetManagementMotherboardAccess.GetMotherboardByCollection(session, deviceId);
                    List<AssetManagementMotherboardDTO> motherboardDTOs = motherboard.Cast<AssetManagementMotherboardDTO>().ToList();
                    return new Result<List<AssetManagementMotherboardDTO>>(StatusCode.OK, motherboardDTOs);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementMotherboardDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<int>> SaveAssetManagementMotherboard(AssetManagementMotherboardDTO assetManagementMotherboardDto)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    DataSaveResult<int> result = await AssetManagementMotherboardAccess.SaveAssetManagementMotherboard(session, assetManagementMotherboardDto);
                    return result.IsSuccess ? new Result<int>(StatusCode.OK, result.ID) : new Result<int>(StatusCode.ServerError, errorMessage: result.ErrorMessage ?? "SaveAssetManagementMotherboard");
                }
            }
            catch (Exception e)
            {
                return new Result<int>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<AssetManagementMemoryDTO>>> GetAllAssetManagementMemory(int deviceId)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    List<AssetManagementMemoryCollectionDTO> memories = await AssetManagementMemoryAccess.GetMemoryByCollection(session, deviceId);
                    List<AssetManagementMemoryDTO> memoryDTOs = memories.Cast<AssetManagementMemoryDTO>().ToList();
                    return new Result<List<AssetManagementMemoryDTO>>(StatusCode.OK, memoryDTOs);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementMemoryDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<int>> SaveAssetManagementMemory(AssetManagementMemoryDTO assetManagementMemoryDto)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    DataSaveResult<int> result = await AssetManagementMemoryAccess.SaveAssetManagementMemory(session, assetManagementMemoryDto);
                    return result.IsSuccess ? new Result<int>(StatusCode.OK, result.ID) : new Result<int>(StatusCode.ServerError, errorMessage: result.ErrorMessage ?? "SaveAssetManagementMemory");
                }
            }
            catch (Exception e)
            {
                return new Result<int>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<ResultDTO<AssetManagementMemoryArrayDTO>>>> SaveAssetManagementMemoryArrays(List<AssetManagementMemoryArrayDTO> arrays)
        {
            try
            {
                List<ResultDTO<AssetManagementMemoryArrayDTO>> resultData = new List<ResultDTO<AssetManagementMemoryArrayDTO>>();

                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // The same stop-at-first-failure rule applies here. Each saved array is
                    // wrapped in a ResultDTO with only its Result set, and an empty input returns
                    // OK with an empty list.
                    foreach (AssetManagementMemoryArrayDTO item in arrays)
                    {
                        DataSaveResult<int> result = await AssetManagementMemoryArrayAccess.SaveAssetManagementMemoryArray(session, item);
                        if (result.IsSuccess)
                        {
                            resultData.Add(new ResultDTO<AssetManagementMemoryArrayDTO> { Result = item });

                            continue;
                        }

                        return new Result<List<ResultDTO<AssetManagementMemoryArrayDTO>>>(StatusCode.ServerError, errorMessage: result.ErrorMessage ?? "SaveAssetManagementMemoryArrays");
                    }

                    return new Result<List<ResultDTO<AssetManagementMemoryArrayDTO>>>(StatusCode.OK, resultData);
                }
            }
            catch (Exception e)
            {
                return new Result<List<ResultDTO<AssetManagementMemoryArrayDTO>>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<AssetManagementMemoryArrayDTO>>> GetAssetManagementMemoryArraysByFilter(AssetManagementMemoryArrayFilter filter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // The arrays come back from the access layer already in DTO form, so no Cast
                    // step is needed.
                    List<AssetManagementMemoryArrayDTO> arrays = await AssetManagementMemoryArrayAccess.GetAssetManagementMemoryArraysByFilter(session, filter);
                    return new Result<List<AssetManagementMemoryArrayDTO>>(StatusCode.OK, arrays);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementMemoryArrayDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result> DeleteAssetManagementMemoryArrayByFilter(AssetManagementMemoryArrayFilter filter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    bool result = await AssetManagementMemoryArrayAccess.DeleteAssetManagementMemoryArrayByFilter(session, filter);
                    // A false result from the access layer becomes ServerError with the method
                    // name as message.
                    return result ? new Result(StatusCode.OK) : new Result(StatusCode.ServerError, errorMessage: "DeleteAssetManagementMemoryArrayByFilter");
                }
            }
            catch (Exception e)
            {
                return new Result(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result> SaveAssetManagementDeviceLastUpdateEntity(AssetManagementDeviceLastUpdateEntityDTO device)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // The DTO goes through an explicit conversion to the entity type before
                    // NHibernate saves or updates it.
                    await session.SaveOrUpdateAsync((AssetManagementDeviceLastUpdateEntity)device);

                    // Success uses Result's parameterless constructor instead of naming a status
                    // code.
                    return new Result();
                }
            }
            catch (Exception e)
            {
                return new Result(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        /// <summary>
        /// Builds a device record from one WMI scan, saves it together with the scanned details,
        /// and then runs the last-update handling, both on one session. Every status field starts
        /// as Undefined.
        /// </summary>
        public async Task<AssetManagementDeviceDTO> SaveAssetManagementWmiInformationAsync(AssetManagementWMIInformationDTO wmiInformation, int customerI3D, int? customerSiteI3D, CancellationToken token = default(CancellationToken))
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // A missing site is stored as 0, which also keeps customerSiteI3D.Value below
                    // from throwing.
                    customerSiteI3D = customerSiteI3D == null ? 0 : customerSiteI3D;

                    AssetManagementDeviceDTO deviceDTO = new AssetManagementDeviceDTO();

                    deviceDTO.Name = wmiInformation.ComputerName;
                    deviceDTO.DomainName = wmiInformation.DomainName;
                    // Only an OSName containing "Windows 10" maps to Windows10, and every other
                    // name falls back to Windows7. A null OSName throws here, and the catch then
                    // turns the whole call into a null return.
                    deviceDTO.OperatingSystemType = wmiInformation.OSName.Contains("Windows 10") ? AssetManagementOperatingSystemType.Windows10 : AssetManagementOperatingSystemType.Windows7;
                    deviceDTO.Status = AssetManagementNodeStatusType.Undefined;
                    deviceDTO.AuditStatus = AssetManagementAuditStatusType.Undefined;
                    deviceDTO.TicketStatus = AssetManagementTicketStatusType.Undefined;
                    deviceDTO.BbcStatus = AssetManagementBBCStatusType.Undefined;
                    deviceDTO.Description = wmiInformation.Description;
                    // The current time is converted to UTC, the same value DateTime.UtcNow would
                    // give.
                    deviceDTO.LastContact = DateTime.Now.ToUniversalTime();
                    DateTime? assetManagementBootTime = wmiInformation.OSStartTime;

                    if (assetManagementBootTime == null)
                    {
                        // Environment.TickCount counts milliseconds since the machine running this
                        // code started. The fallback is therefore this host's start time, not a
                        // time reported by the scan. For example, a TickCount of 7,200,000 puts
                        // the boot time two hours before now.
                        assetManagementBootTime = DateTime.Now.AddMilliseconds(-Environment.TickCount);
                    }
                    // ToUniversalTime converts Local and Unspecified values from this server's
                    // time zone and leaves Utc values unchanged.
                    DateTime dateTime = assetManagementBootTime.Value.ToUniversalTime();
                    deviceDTO.BootTime = dateTime;

                    deviceDTO.LoggedInUserDomainName = wmiInformation.LoggedInUserDomainName;
                    deviceDTO.LoggedInUserName = wmiInformation.LoggedInUserName;
                    deviceDTO.CustomerI3D = customerI3D;
                    deviceDTO.CustomerSiteI3D = customerSiteI3D.Value;

                    // The device save runs first. The last-update handling on the next line gets
                    // the same deviceDTO and session afterwards.
                    Result saveDeviceResult = await SaveAssetManagementWmiDeviceInformationByDtos(deviceDTO, wmiInformation, session);

                    Result handleLastUpdateResult = await HandleAssetManagementDeviceLastUpdatesWorker(session, deviceDTO, wmiInformation);

                    return DomainUtil.ToDTO<AssetManagementDeviceDTO>(deviceDTO);
                }
            }
            catch (Exception e)
            {
                // This member does not return a Result like the others. It logs the full exception
                // text as a warning and returns null, so callers must test for null rather than
                // read a status code.
                SystemLog.LogWarning("SaveAssetManagementWmiInformationAsync - ServerError: " + e.ToString(), new object[0]);
                return null;
            }
        }

        public async Task ElevateAssetManagementDeviceToServer(int deviceI3D)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // The query runs on the data session of the same BradefenSession that saves the
                    // change further down.
                    IQueryOver<AssetManagementDevice, AssetManagementDevice> assetManagementDevice = DataSession.GetDataSession(session)
                        .QueryOver<AssetManagementDevice>().Where(c => c.I3D == deviceI3D);

                    // Take(1) limits the query to one row, so SingleOrDefault never sees more than
                    // one match. When no device has this I3D it yields null, and setting IsServer
                    // on the next line throws.
                    AssetManagementDevice deviceDTO = assetManagementDevice.Take(1).SingleOrDefault<AssetManagementDevice>();
                    deviceDTO.IsServer = true;

                    await session.SaveOrUpdateAsync(deviceDTO);
                }
            }
            catch (Exception e)
            {
                // Failures reach the caller as a new Exception that carries only the original
                // message. This member throws instead of returning a Result.
                throw new Exception(e.Message);
            }
        }

        public async Task<Result<EmployeePreviewDTO>> GetLoggedInUser()
        {
            // There is no try/catch here, so session or query errors propagate to the caller
            // instead of becoming ServerError.
            using (BradefenSession session = SessionHelper.OpenSession())
            {
                EmployeeFilter filter = new EmployeeFilter();

                // The filter is passed with no properties set in this method. Whichever employee
                // the query returns first is treated as the logged-in user.
                Result<List<EmployeePreviewDTO>> assetManagementSessionCollectionDtOs = await EmployeeAccess.GetPreviewEmployeesByFilter(session, filter);

                if (assetManagementSessionCollectionDtOs.Data.Count == 0)
                {
                    // An empty list yields NotFound carrying an empty EmployeePreviewDTO rather
                    // than null.
                    return new Result<EmployeePreviewDTO>(StatusCode.NotFound, new EmployeePreviewDTO());
                }

                // FirstOrDefault runs on a list already known to have at least one entry.
                return new Result<EmployeePreviewDTO>(StatusCode.OK, assetManagementSessionCollectionDtOs.Data.FirstOrDefault());
            }
        }

        public async Task<Result<AddressContactPictureDTO>> GetAddressContactPictureById(int id)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    AddressContactPictureDTO picture = await ServiceContentManager.GetAddressContactPictureById(session, id);

                    // Whatever the content manager returns, null included, is wrapped with OK.
                    return new Result<AddressContactPictureDTO>(StatusCode.OK, picture);
                }
            }
            catch (Exception e)
            {
                return new Result<AddressContactPictureDTO>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<AddressContactDTO>>> GetAddressContactsFromCustomer(int customerI3D)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    List<AddressContactDTO> contact = await ServiceContentManager.GetAddressContactsFromCustomerByI3D(session, customerI3D);

                    return new Result<List<AddressContactDTO>>(StatusCode.OK, contact);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AddressContactDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<int?>> SaveAddressContact(AddressContactDTO addressContact)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // The nullable ID from the content manager is returned as is with OK, so a
                    // null ID still reports success.
                    int? contact = await ServiceContentManager.SaveAddressContact(session, addressContact);

                    return new Result<int?>(StatusCode.OK, contact);
                }
            }
            catch (Exception e)
            {
                return new Result<int?>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result> DeleteAssetManagementDevices(List<int> i3d)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // This call has no await, so only exceptions thrown synchronously by
                    // DeleteByI3Ds reach the catch below.
                    AssetManagementDeviceAccess.DeleteByI3Ds(session, i3d);
                    return new Result(StatusCode.OK);
                }
            }
            catch (Exception e)
            {
                return new Result(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result> DeleteAssetManagementSnmpDetailById(int id)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    await AssetManagementSnmpDetailAccess.DeleteAssetManagementSnmpDetailById(session, id);
                    return new Result(StatusCode.OK);
                }
            }
            catch (Exception e)
            {
                return new Result(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result> DeleteAssetManagementExServerById(int id)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    await AssetManagementExchangeServerAccess.DeleteAssetManagementExchangeServerById(session, id);
                    return new Result(StatusCode.OK);
                }
            }
            catch (Exception e)
            {
                return new Result(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result> DeleteAssetManagementDnsServerById(int id)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    await AssetManagementDNSServerAccess.DeleteAssetManagementDnsServerById(session, id);
                    return new Result(StatusCode.OK);
                }
            }
            catch (Exception e)
            {
                return new Result(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<AssetManagementCommentResponseDTO>> GetAssetManagementCommentByFilter(AssetManagementCommentFilter assetManagementCommentFilter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // The response from the monitoring service is wrapped with OK without further
                    // checks.
                    AssetManagementCommentResponseDTO comment = await MonitoringService.GetAssetManagementCommentByFilter(session, assetManagementCommentFilter);
                    return new Result<AssetManagementCommentResponseDTO>(StatusCode.OK, comment);
                }
            }
            catch (Exception e)
            {
                return new Result<AssetManagementCommentResponseDTO>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<AssetManagementCommentDTO>> SaveAssetManagementComment(AssetManagementCommentDTO assetManagementCommentDto)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    AssetManagementCommentDTO comment = await MonitoringService.SaveAssetManagementComment(session, assetManagementCommentDto);
                    return new Result<AssetManagementCommentDTO>(StatusCode.OK, comment);
                }
            }
            catch (Exception e)
            {
                return new Result<AssetManagementCommentDTO>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result> DeleteAssetManagementCommentByFilter(AssetManagementCommentFilter assetManagementCommentFilter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // Success is reported whenever the delete call completes without throwing. No
                    // count or flag is checked.
                    await MonitoringService.DeleteAssetManagementComment(session, assetManagementCommentFilter);
                    return new Result(StatusCode.OK);
                }
            }
            catch (Exception e)
            {
                return new Result(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result> DeleteAssetManagementFolderInformationByFilter(AssetManagementFolderInformationFilter assetManagementFolderInformationFilter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    await MonitoringService.DeleteAssetManagementFolderInformationByFilter(session, assetManagementFolderInformationFilter);
                    return new Result(StatusCode.OK);
                }
            }
            catch (Exception e)
            {
                return new Result(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<AssetManagementFolderPermissionResponseDTO>> GetAssetManagementFolderPermissionByFilter(AssetManagementFolderPermissionFilter assetManagementFolderPermissionFilter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    AssetManagementFolderPermissionResponseDTO assetManagementFolderPermissionResponse = await MonitoringService.GetAssetManagementFolderPermissionByFilter(session, assetManagementFolderPermissionFilter);
                    return new Result<AssetManagementFolderPermissionResponseDTO>(StatusCode.OK, assetManagementFolderPermissionResponse);
                }
            }
            catch (Exception e)
            {
                return new Result<AssetManagementFolderPermissionResponseDTO>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<ContactDepartmentDTO>>> GetContactDepartments(ContactDepartmentFilter filter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // The departments list is passed through unchanged with OK.
                    List<ContactDepartmentDTO> folders = await ContactDepartmentAccess.GetContactDepartments(session, filter);

                    return new Result<List<ContactDepartmentDTO>>(StatusCode.OK, folders);
                }
            }
            catch (Exception e)
            {
                return new Result<List<ContactDepartmentDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<AssetManagementApplicationLiteDTO>>> GetAllApplicationsLite()
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    // The same Cast rule applies, with AssetManagementApplicationLiteDTO as the
                    // target type.
                    List<AssetManagementApplicationCollectionDTO> applications = await MonitoringService.GetAllApplicationsLite(session);
                    List<AssetManagementApplicationLiteDTO> applicationsDTOs = applications.Cast<AssetManagementApplicationLiteDTO>().ToList();
                    return new Result<List<AssetManagementApplicationLiteDTO>>(StatusCode.OK, applicationsDTOs);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementApplicationLiteDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<List<AssetManagementApplicationDTO>>> GetApplicationsByFilter(AssetManagementApplicationFilter filter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    List<AssetManagementApplicationCollectionDTO> applications = await MonitoringService.GetApplicationsByFilter(session, filter);
                    List<AssetManagementApplicationDTO> applicationsDTOs = applications.Cast<AssetManagementApplicationDTO>().ToList();
                    return new Result<List<AssetManagementApplicationDTO>>(StatusCode.OK, applicationsDTOs);
                }
            }
            catch (Exception e)
            {
                return new Result<List<AssetManagementApplicationDTO>>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<AssetManagementAntivirusInformationResponseDTO>> GetAssetManagementAntivirusInformationByFilter(AssetManagementAntivirusInformationFilter assetManagementAntivirusInformationFilter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    AssetManagementAntivirusInformationResponseDTO assetManagementAntivirusInformationResponse = await MonitoringService.GetAssetManagementAntivirusInformationByFilter(session, assetManagementAntivirusInformationFilter);
                    return new Result<AssetManagementAntivirusInformationResponseDTO>(StatusCode.OK, assetManagementAntivirusInformationResponse);
                }
            }
            catch (Exception e)
            {
                return new Result<AssetManagementAntivirusInformationResponseDTO>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<AssetManagementAntivirusInformationDTO>> SaveAssetManagementAntivirusInformation(AssetManagementAntivirusInformationDTO assetManagementAntivirusInformationDto)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    AssetManagementAntivirusInformationDTO assetManagementAntivirusInformation = await MonitoringService.SaveAssetManagementAntivirusInformation(session, assetManagementAntivirusInformationDto);
                    return new Result<AssetManagementAntivirusInformationDTO>(StatusCode.OK, assetManagementAntivirusInformation);
                }
            }
            catch (Exception e)
            {
                return new Result<AssetManagementAntivirusInformationDTO>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }

        public async Task<Result<bool>> DeleteAssetManagementAntivirusInformationByFilter(AssetManagementAntivirusInformationFilter assetManagementAntivirusInformationFilter)
        {
            try
            {
                using (BradefenSession session = SessionHelper.OpenSession())
                {
                    bool result = await MonitoringService.DeleteAssetManagementAntivirusInformationByFilter(session, assetManagementAntivirusInformationFilter);
                    // Here a false result is still returned with StatusCode.OK, so the caller has
                    // to read the flag itself.
                    return new Result<bool>(StatusCode.OK, result);
                }
            }
            catch (Exception e)
            {
                return new Result<bool>(StatusCode.ServerError, errorMessage: e.Message);
            }
        }
    }
}
