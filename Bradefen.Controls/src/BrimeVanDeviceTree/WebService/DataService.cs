/*
 * Wraps calls to a remote web service that return asset-management data for one customer's
 * devices, and turns each response into a Result: success with the response data when the status
 * is Success, otherwise an error with the service's message. Settings supplies the customer and
 * helpdesk ids read by the tree, user and helpdesk methods. GetTreeItems merges devices and SNMP
 * details into one flat list of tree entries. Several per-device getters return a fixed sample
 * record for negative ids without calling the service. A per-instance application cache is filled
 * by GetAssetManagementApplicationByCustomerId and read by GetAllAssetManagementApplication, so
 * calling the customer-wide load first makes later per-device application lookups local.
 */
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using BrimeVanDeviceTree.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Support;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Bradefen.Interfaces.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;

namespace BrimeVanDeviceTree.WebService
{
    /// <summary>
    /// Holds no connection state of its own beyond the injected service and settings; every request
    /// sends ConnectionInfo.Ticket read at call time.
    /// </summary>
    public class DataService : IDataService
    {
        /// <summary>
        /// Null until GetAssetManagementApplicationByCustomerId succeeds; then holds that
        /// customer's applications for all devices. Each later successful load replaces it, and
        /// nothing in this class resets it to null.
        /// </summary>
        private List<AssetManagementApplicationDTO> _allDeviceApplicationCache;
        /// <summary>
        /// Set once in the constructor. Only GetTreeItems checks it for null; every other method
        /// calls it directly.
        /// </summary>
        public TaldaLia.Bradefen.WebServices.Connections.BradefenWebService WebService { get; }

        /// <summary>
        /// Read on each call rather than copied, so changing CustomerI3D or HelpdeskI3D affects the
        /// next request.
        /// </summary>
        public WebserviceSettings Settings { get; set; }

        public DataService(TaldaLia.Bradefen.WebServices.Connections.BradefenWebService webService, WebserviceSettings settings)
        {
            WebService = webService;
            Settings = settings;
        }

        /// <summary>
        /// Builds the list in two stages, devices first and SNMP details second, so tree order is
        /// fixed: with 3 devices and 2 SNMP details the result has 5 entries, the first 3 of kind
        /// AssetManagementDevice. An error in either stage returns at once and drops anything
        /// already collected.
        /// </summary>
        public async Task<Result<List<AssetManagementDeviceTreeOverviewDTO>>> GetTreeItems()
        {
            if (WebService == null)
            {
                // Without a service there is nothing to query, so this fails with an empty message
                // rather than throwing.
                return Result<List<AssetManagementDeviceTreeOverviewDTO>>.AsError(string.Empty);
            }

            var returnList = new List<AssetManagementDeviceTreeOverviewDTO>();

            // Filters by the current customer only; GetDevicesByFilter unwraps the nested
            // response.
            var assetManagementDevicesResult = await this.GetDevicesByFilter(new AssetManagementDeviceFilter()
            {
                CustomerI3D = Settings.CustomerI3D
            });

            if (assetManagementDevicesResult.Status == ResultStatus.Error)
            {
                // FromResult carries the error status and message over into the tree-list result
                // type.
                return Result<List<AssetManagementDeviceTreeOverviewDTO>>.FromResult(assetManagementDevicesResult);
            }

            // A successful call with null data is treated as an empty list, so the device stage
            // then adds nothing instead of failing.
            returnList.AddRange((assetManagementDevicesResult.Data ?? new List<AssetManagementDeviceDTO>()).Select(device => new AssetManagementDeviceTreeOverviewDTO
            {
                BradefenObjectKind = BradefenObjectKindNumeric.AssetManagementDevice,
                I3D = device.I3D,
                ObjectName = device.ShortName,
                DeviceClass = device.DeviceClass,
            }));

            // The customer id goes into a one-element list because this filter accepts several
            // customers; the load info is left at its defaults.
            var getAllAssetManagementSnmpDetailResult = await this.GetSnmpDetailsByFilter(new GetAllAssetManagementSNMPDetailByCustomerRequest()
            {
                Filter = new AssetManagementSNMPDetailFilter()
                {
                    CustomerI3Ds = new List<int?>()
                    {
                        Settings.CustomerI3D
                    }
                },
                LoadInfo = new AssetManagementSNMPDetailLoadInfo
                {

                }
            });

            if (getAllAssetManagementSnmpDetailResult.Status == ResultStatus.Error)
            {
                // Same error hand-off as for devices; the device entries built above are
                // discarded.
                return Result<List<AssetManagementDeviceTreeOverviewDTO>>.FromResult(getAllAssetManagementSnmpDetailResult);
            }

            // The entry name falls back to the IP address when the SNMP detail has no device name,
            // and DeviceType fills the same DeviceClass slot that devices use.
            returnList.AddRange(getAllAssetManagementSnmpDetailResult.Data.Select(device => new AssetManagementDeviceTreeOverviewDTO
            {
                BradefenObjectKind = BradefenObjectKindNumeric.AssetManagementSNMPDetail,
                I3D = device.I3D,
                ObjectName = device.DeviceName ?? device.IPAddress,
                DeviceClass = device.DeviceType,
            }));

            return Result<List<AssetManagementDeviceTreeOverviewDTO>>.AsSuccess(returnList);
        }

        /// <summary>
        /// Passes the caller's request through unchanged and only maps the service status onto a
        /// Result.
        /// </summary>
        public async Task<Result<List<AssetManagementSNMPDetailDTO>>> GetSnmpDetailsByFilter(GetAllAssetManagementSNMPDetailByCustomerRequest filter)
        {
            var response = await WebService.CallAsync(f => f.GetAllAssetManagementSNMPDetailByFilter(new Bradefen.Host.Messages.Request<GetAllAssetManagementSNMPDetailByCustomerRequest>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = filter,
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementSNMPDetailDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementSNMPDetailDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// The service answers with a collection of wrapped results. Only the first wrapper's inner
        /// Result is used and copied into a list. A null at any step yields a success with null
        /// data, which GetTreeItems replaces with an empty list.
        /// </summary>
        public async Task<Result<List<AssetManagementDeviceDTO>>> GetDevicesByFilter(AssetManagementDeviceFilter filter)
        {
            var response = await WebService.CallAsync(f => f.GetAssetManagementDeviceByFilter(new Bradefen.Host.Messages.Request<AssetManagementDeviceFilter>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = filter
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementDeviceDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementDeviceDTO>>.AsSuccess(response.Result?.FirstOrDefault()?.Result?.ToList());
        }

        /// <summary>
        /// Negative ids are never sent to the service. They return one locally built sample
        /// controller carrying the requested id, so views can show data for a device that does not
        /// exist on the server.
        /// </summary>
        public async Task<Result<List<AssetManagementVideoControllerDTO>>> GetDeviceVideoController(int deviceI3D)
        {
            if (deviceI3D < 0)
            {
                return Result<List<AssetManagementVideoControllerDTO>>.AsSuccess(new List<AssetManagementVideoControllerDTO>()
                {
                    new AssetManagementVideoControllerDTO()
                    {
                        DeviceI3D = deviceI3D,
                        Name="NVIDIA GeForce 6200 TurboCache(TM)",
                        Description="NVIDIA GeForce 6200 TurboCache(TM)",
                        AdapterRam="268435456",
                        DriverDate=DateTime.Parse("2009-08-17 00:57:00.000"),
                        DriverVersion="6.14.11.9062",
                    },
                });
            }

            // Non-negative ids, including 0, go to the service as the plain request payload.
            var response = await WebService.CallAsync(f => f.GetAllAssetManagementVideoController(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = deviceI3D
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementVideoControllerDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementVideoControllerDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// Same negative-id shortcut as the video controller lookup, here returning one sample
        /// motherboard entry.
        /// </summary>
        public async Task<Result<List<AssetManagementMotherboardDTO>>> GetDeviceMotherboard(int deviceI3D)
        {
            if (deviceI3D < 0)
            {
                return Result<List<AssetManagementMotherboardDTO>>.AsSuccess(new List<AssetManagementMotherboardDTO>()
                {
                    new AssetManagementMotherboardDTO
                     {
                    DeviceI3D = deviceI3D,
                    Manufacturer = "Intel Corporation",
                    Product = "440BX Desktop Reference Platform",
                    Version = "None",
                    SerialNumber="A34sdfTs3245S33T",
                    Status = "OK",
                       Description= "Base Board"
                     }
                });
            }

            var response = await WebService.CallAsync(f => f.GetAllAssetManagementMotherboard(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = deviceI3D
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementMotherboardDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementMotherboardDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// Returns a single device rather than a list. For negative ids the sample device's
        /// LastUpdate is set from DateTime.Now, so it changes on every call.
        /// </summary>
        public async Task<Result<AssetManagementDeviceDTO>> GetDeviceByI3D(int i3D)
        {
            if (i3D < 0)
            {
                return Result<AssetManagementDeviceDTO>.AsSuccess(new AssetManagementDeviceDTO()
                {
                    I3D = i3D,
                    ShortName = "Demo Device",
                    DeviceClass = "Workstation",
                    Model = "ProLiant DL380 G4",
                    SystemType = "x64-based PC",
                    TotalPhysicalMemory = "8589467648",
                    UserName = "DOMAIN\\DemoUser",
                    Manufacturer="Hewlett-Packard",
                    Domain="demo.example",
                    LastUpdate = DateTime.Now,
                    SerialNumber = "CZC5022FSK"
                });
            }

            var response = await WebService.CallAsync(f => f.GetAssetManagementDeviceByI3d(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = i3D
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<AssetManagementDeviceDTO>.AsError(response.Message);
            }

            // Takes the first returned device. An empty or null response still counts as success,
            // with null data, so callers must handle a missing device themselves.
            return Result<AssetManagementDeviceDTO>.AsSuccess(response.Result?.FirstOrDefault());
        }

        /// <summary>
        /// Negative ids return one sample operating-system entry; other ids query the service by
        /// device id.
        /// </summary>
        public async Task<Result<List<AssetManagementOSDTO>>> GetOSByDeviceId(int deviceId)
        {
            if (deviceId < 0)
            {
                return Result<List<AssetManagementOSDTO>>.AsSuccess(new List<AssetManagementOSDTO>()
                {
                    new AssetManagementOSDTO
                     {
                        ReportedOS ="Microsoft Windows Server 2008 R2 Standard",
                        Version="6.1.7601",
                        SerialNumber = "55041-628-505572-84570",
                        OSArchitecture="64-bit",
                        LicenseKey="NBBBB-BBBBB-BBBBB-BBBBB-WSQR6",
                        LicenseType="Volume",
                        CsdVersion="Service Pack 1",
                        InstallDate=DateTime.Parse("2010-09-24 20:47:12.000"),
                        Publisher="Microsoft Corporation",
                        DeviceI3D=deviceId,
                     }
                });
            }

            var response = await WebService.CallAsync(f => f.GetAllAssetManagementOS(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = deviceId
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementOSDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementOSDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// Negative ids return one sample memory module; other ids query the service by device id.
        /// </summary>
        public async Task<Result<List<AssetManagementMemoryDTO>>> GetAssetManagementMemory(int deviceI3D)
        {
            if (deviceI3D < 0)
            {
                return Result<List<AssetManagementMemoryDTO>>.AsSuccess(new List<AssetManagementMemoryDTO>()
                {
                    new AssetManagementMemoryDTO
                     {
                        DeviceI3D=deviceI3D,
                        Location = "RAM slot #0",
                        Capacity = "8589934592",
                        Caption = "Physical Memory",
                        DataWidth=32
                     }
                });
            }

            var response = await WebService.CallAsync(f => f.GetAllAssetManagementMemory(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = deviceI3D
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementMemoryDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementMemoryDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// Unlike the neighbouring getters, this has no negative-id shortcut: every id is wrapped
        /// in a one-element DeviceI3Ds filter and sent to the service.
        /// </summary>
        public async Task<Result<List<AssetManagementMemoryArrayDTO>>> GetAssetManagementMemoryArraysByFilter(int deviceI3D)
        {
            var response = await WebService.CallAsync(f => f.GetAssetManagementMemoryArraysByFilter(new Bradefen.Host.Messages.Request<AssetManagementMemoryArrayFilter>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = new AssetManagementMemoryArrayFilter
                {
                    DeviceI3Ds = new List<int>() { deviceI3D }
                }
            }));


            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementMemoryArrayDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementMemoryArrayDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// Negative ids return one sample processor entry; other ids query the service by device
        /// id.
        /// </summary>
        public async Task<Result<List<AssetManagementProcessorDTO>>> GetAssetManagementProcessor(int deviceI3D)
        {
            if (deviceI3D < 0)
            {
                return Result<List<AssetManagementProcessorDTO>>.AsSuccess(new List<AssetManagementProcessorDTO>()
                {
                    new AssetManagementProcessorDTO{
                        DeviceI3D=deviceI3D,
                        Name="Intel(R) Xeon(R) CPU E5530  @ 2.40GHz",
                        Description="Intel64 Family 6 Model 26 Stepping 4",
                        MaxClockSpeed = "2400",
                        NumberOfCores = 2,
                        Architecture = "x64",
                        CPUID="CPU0",
                        Vendor = "GenuineIntel",
                        DeviceID="CPU0"
                    }
                });
            }

            var response = await WebService.CallAsync(f => f.GetAllAssetManagementProcessor(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = deviceI3D
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementProcessorDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementProcessorDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// The negative-id sample holds two logical drives, so views that list several volumes can
        /// be exercised. Other ids query the service.
        /// </summary>
        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAssetManagementHardDrives(int deviceI3D)
        {
            if (deviceI3D < 0)
            {
                return Result<List<AssetManagementLogicalDeviceDTO>>.AsSuccess(new List<AssetManagementLogicalDeviceDTO>()
                {
                    new AssetManagementLogicalDeviceDTO(){
                        DeviceI3D=deviceI3D,
                        VolumeName="C:",
                        MaxCapacity="75053920256",
                        FreeCapacity="28470661120",
                        Name = "C:\\",
                        FileSystem= "NTFS"
                    },
                    new AssetManagementLogicalDeviceDTO(){
                        DeviceI3D=deviceI3D,
                        VolumeName="D:",
                        MaxCapacity="75053920256",
                        FreeCapacity="50070661120",
                        Name = "D:\\",
                        FileSystem = "NTFS"
                    }
                });
            }

            var response = await WebService.CallAsync(f => f.GetAllAssetManagementLogicalDevice(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = deviceI3D
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementLogicalDeviceDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementLogicalDeviceDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// Despite the name, this takes no filter argument and builds one from
        /// Settings.CustomerI3D.
        /// </summary>
        public async Task<Result<List<AssetManagementDeviceUserDTO>>> GetUsersFromDeviceByFilter()
        {
            // A customer id of 0 (the int default) returns an empty success without calling the
            // service.
            if (Settings.CustomerI3D == default)
            {
                return Result<List<AssetManagementDeviceUserDTO>>.AsSuccess(new List<AssetManagementDeviceUserDTO>());
            }

            var response = await WebService.CallAsync(f => f.GetAssetManagementUsersFromDeviceByFilter(new Bradefen.Host.Messages.Request<AssetManagementDeviceUserFilter>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = new AssetManagementDeviceUserFilter
                {
                    CustomerI3Ds = new List<int>() { Settings.CustomerI3D }
                }
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementDeviceUserDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementDeviceUserDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// Needs Settings.HelpdeskI3D. It first loads that helpdesk, then records a notification
        /// linking the tree entry to it, so both calls must succeed for a success result.
        /// </summary>
        public async Task<Result> SaveDeviceToHelpdesk(AssetManagementDeviceTreeOverviewDTO device)
        {
            var helpdeskI3dIdResult = Settings.HelpdeskI3D;
            if (helpdeskI3dIdResult == null)
            {
                // Returns before any service call when no helpdesk is configured.
                return Result.AsError("No helpdeskI3D");
            }

            var helpdeskIdResponse = await WebService.CallAsync(f => f.GetHelpdeskByI3D(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = Settings.HelpdeskI3D.Value,
            }));

            // Only the first helpdesk returned is used. A null or empty result is reported as "No
            // helpdesk".
            var result = helpdeskIdResponse.Result?.FirstOrDefault();
            if (result == null)
            {
                return Result.AsError("No helpdesk");
            }

            // The device id is sent as text (I3D 42 becomes "42"), and TaskIdent is the enum name
            // of the object kind. This lets the receiver tell devices from SNMP details that share
            // numeric ids. The helpdesk's short description becomes the new state text.
            var notification = new AssetManagementNotificationDTO
            {
                DeviceID = device.I3D.ToString(),
                HelpdeskI3D = result.I3D,
                ManualCreation = true,
                TaskIdent = device.BradefenObjectKind.ToString(),
                DeviceName = device.ObjectName,
                QuantitativeNewState = result.ShortDescription,
            };

            var response = await WebService.CallAsync(f => f.SaveDeviceToHelpdesk(new Bradefen.Host.Messages.Request<AssetManagementNotificationDTO>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = notification
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result.AsError(response.Message);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Removal goes through the same SaveDeviceToHelpdesk endpoint as linking. It differs only
        /// in the notification content: HelpdeskI3D is 0 and the state text names the helpdesk
        /// number.
        /// </summary>
        public async Task<Result> RemoveDeviceFromHelpdesk(AssetManagementDeviceTreeOverviewDTO device)
        {
            var helpdeskI3dIdResult = Settings.HelpdeskI3D;
            if (helpdeskI3dIdResult == null)
            {
                return Result.AsError("No helpdeskI3D");
            }
            var helpdeskIdResponse = await WebService.CallAsync(f => f.GetHelpdeskNumberByI3D(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = Settings.HelpdeskI3D.Value,
            }));

            // Here the status of the helpdesk lookup is checked before its result is read.
            if (helpdeskIdResponse.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result.AsError(helpdeskIdResponse.Message);
            }

            // The lookup returns nullable numbers. The first one must have a value, or the call
            // fails with "No helpdesk".
            var result = helpdeskIdResponse.Result?.FirstOrDefault();
            if (!result.HasValue)
            {
                return Result.AsError("No helpdesk");
            }

            // HelpdeskI3D is left at 0 to mark that the device is unlinked. With helpdesk number
            // 1234 the state text reads "Helpdesk 1234 wurde entfernt."
            var notification = new AssetManagementNotificationDTO
            {
                DeviceID = device.I3D.ToString(),
                HelpdeskI3D = default,
                ManualCreation = true,
                TaskIdent = device.BradefenObjectKind.ToString(),
                DeviceName = device.ObjectName,
                QuantitativeNewState = $"Helpdesk {result.Value} wurde entfernt.",
            };

            var response = await WebService.CallAsync(f => f.SaveDeviceToHelpdesk(new Bradefen.Host.Messages.Request<AssetManagementNotificationDTO>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = notification
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result.AsError(response.Message);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Takes the helpdesk id as a parameter rather than from Settings, so it can list
        /// notifications for any helpdesk.
        /// </summary>
        public async Task<Result<List<AssetManagementNotificationDTO>>> LoadDevicesForHelpdesk(int helpdeskI3D)
        {
            var response = await WebService.CallAsync(f => f.GetNotificationListByHelpdeskID(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = helpdeskI3D,
            }));

            if (response.Status != Bradefen.Host.Messages.StatusCode.Success)
            {
                return Result<List<AssetManagementNotificationDTO>>.AsError(response.Message);
            }

            return Result<List<AssetManagementNotificationDTO>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// When the cache is filled, this answers locally by filtering on DeviceI3D. For example, a
        /// cache of 10 applications with 3 on device 7 returns those 3 in a new list. Without a
        /// cache it queries the service per device and leaves the cache empty.
        /// </summary>
        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAllAssetManagementApplication(int deviceId)
        {
            if (_allDeviceApplicationCache != null)
            {
                // The cache is not keyed by customer, so this filter matches whatever customer was
                // last loaded.
                return Result<List<AssetManagementApplicationDTO>>.AsSuccess(_allDeviceApplicationCache.Where(x => x.DeviceI3D == deviceId).ToList());
            }

            var response = await WebService.CallAsync(f => f.GetAllAssetManagementApplication(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = deviceId
            }));

            var result = response.Status == Bradefen.Host.Messages.StatusCode.Success
                ? Result<List<AssetManagementApplicationDTO>>.AsSuccess(response.Result)
                : Result<List<AssetManagementApplicationDTO>>.AsError(response.Message);

            return result;
        }

        /// <summary>
        /// Loads all applications of one customer and, on success, replaces the cache with a copy
        /// of the list. Later GetAllAssetManagementApplication calls then filter locally instead of
        /// calling the service.
        /// </summary>
        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAssetManagementApplicationByCustomerId(int customerI3D)
        {
            var response = await WebService.CallAsync(f => f.GetAssetManagementApplicationByCustomerId(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = customerI3D
            }));

            var result = response.Status == Bradefen.Host.Messages.StatusCode.Success
                ? Result<List<AssetManagementApplicationDTO>>.AsSuccess(response.Result)
                : Result<List<AssetManagementApplicationDTO>>.AsError(response.Message);

            // The cache is only replaced on success, so a failed load keeps the previous contents.
            if (result.Status == ResultStatus.Success)
            {
                _allDeviceApplicationCache = new List<AssetManagementApplicationDTO>(response.Result);
            }

            return result;
        }

        /// <summary>
        /// Passes the customer id through and maps the status onto a Result, without caching.
        /// </summary>
        public async Task<Result<List<DocuboardDashboardLicensesDTO>>> GetDashboardLicensesDataByCustomerI3D(int customerI3D)
        {
            var response = await WebService.CallAsync(f => f.GetDocuboardDashboardLicensesByCustomerI3D(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = customerI3D
            }));

            var result = response.Status == Bradefen.Host.Messages.StatusCode.Success
                ? Result<List<DocuboardDashboardLicensesDTO>>.AsSuccess(response.Result)
                : Result<List<DocuboardDashboardLicensesDTO>>.AsError(response.Message);

            return result;
        }

        /// <summary>
        /// Same mapping as the general license query, but against the Windows-license endpoint;
        /// both return the same DTO type.
        /// </summary>
        public async Task<Result<List<DocuboardDashboardLicensesDTO>>> GetDashboardWindowsLicencesDataByCustomerI3D(int customerI3D)
        {
            var response = await WebService.CallAsync(f => f.GetDocuboardDashboardWindowsLicensesByCustomerI3D(new Bradefen.Host.Messages.Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = customerI3D
            }));

            var result = response.Status == Bradefen.Host.Messages.StatusCode.Success
                ? Result<List<DocuboardDashboardLicensesDTO>>.AsSuccess(response.Result)
                : Result<List<DocuboardDashboardLicensesDTO>>.AsError(response.Message);

            return result;
        }

        /// <summary>
        /// Passes the caller's filter through unchanged; the result is the service's list or its
        /// error message.
        /// </summary>
        public async Task<Result<List<SupRemoInformationDTO>>> GetSupRemoInformation(SupRemoInformationFilter filter)
        {
            var response = await WebService.CallAsync(f => f.GetSupRemoInformation(new Bradefen.Host.Messages.Request<SupRemoInformationFilter>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = filter
            }));

            var result = response.Status == Bradefen.Host.Messages.StatusCode.Success
                ? Result<List<SupRemoInformationDTO>>.AsSuccess(response.Result)
                : Result<List<SupRemoInformationDTO>>.AsError(response.Message);

            return result;
        }
    }
}
