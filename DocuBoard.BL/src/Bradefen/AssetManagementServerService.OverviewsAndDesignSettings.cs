/*
 * Wraps asset-management, click-counter and design-settings requests to the web service behind
 * methods that never let an exception escape. Each public method either awaits an async helper in
 * this class or calls CallAsync on the shared ConnectionGenericRestfulService instance, packing
 * the current TicketManager ticket and the payload into a Request. Every public method catches any
 * exception, logs it under a fixed key, and then returns a failed Result or null, so callers must
 * check what comes back. Two private helpers prepare monitoring data: one stamps a device's I3D
 * onto a nested tree of Windows updates, and one copies an incoming threat's fields onto an
 * existing threat object.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static DocuBoard.Common.Constants;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Util;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Deployment.Util;
using DocuBoard.Inventory;
using DocuBoard.Logging;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.DataObjects.Bradefen;
using AssetManagementWindowsFirewallStatusDTO = DocuBoard.DataObjects.Bradefen.AssetManagementWindowsFirewallStatusDTO;
using System.Security.AccessControl;
using AutoMapper;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Firewall;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Notification;
using TaldaLia.Bradefen.WebServices.Entities.Helper.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Defender;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Encryption;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Firewall;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.GPO;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using Devices = TaldaLia.Bradefen.WebServices.Entities.Monitoring.Devices;
using Series = DocuBoard.Chart.Series;
using DocuBoard.BL.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using System.DirectoryServices.ActiveDirectory;
using DocuBoard.Common;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        /// <summary>
        /// Delegates to GetAssetManagementDeviceTreeInformationAsync with the filter unchanged and
        /// returns its Result.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO>>> GetAssetManagementDeviceTreeInformation(AssetManagementDeviceTreeInformationFilter filter)
        {
            try
            {
                // The await sits inside the try, so faults from the asynchronous web service call
                // are also caught and logged below.
                return await GetAssetManagementDeviceTreeInformationAsync(filter);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("WS_GetAssetManagementOverviewInformation", ex);

                // Failures reach the caller as a Result built from the exception, not as a thrown
                // exception.
                return Result<List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO>>.FromException(ex);
            }
        }

        public async Task<Result<global::Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDevicesOverviewResponseDTO>> GetAssetManagementDevicesOverviewsByFilter(AssetManagementDevicesOverviewFilterDTO filter)
        {
            try
            {
                // Awaited inside the try so that faults from the asynchronous helper are also
                // logged and turned into a failed Result.
                return await GetDeviceOverviewAsync(filter);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("WS_GetAssetManagementDevicesOverviewsByFilter", ex);

                return Result<global::Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDevicesOverviewResponseDTO>.FromException(ex);
            }
        }

        /// <summary>
        /// Unlike the Result-returning methods above, this one signals failure only by returning
        /// null.
        /// </summary>
        public async Task<List<TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview.CustomerSiteDeviceOverviewDTO>> GetCustomerSiteDeviceOverviewByFilter(TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerSiteDeviceOverviewFilter filter)
        {
            try
            {
                return await GetCustomerSiteDeviceOverviewAsync(filter);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("WS_GetCustomerSiteDeviceOverviewByFilter", ex);
                // A null here means an exception was caught and logged, so callers must null-check
                // the list before using it.
                return null;
            }
        }

        public async Task<global::Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementFolderInformationResponseDTO> GetAssetManagementFolderInformationByFilter(AssetManagementFolderInformationFilter filter)
        {
            try
            {
                return await GetAssetManagementFolderInformationAsync(filter);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("WS_GetAssetManagementFolderInformationByFilter", ex);
                // Returns null after logging, so a null response can mean a failed call.
                return null;
            }
        }

        public async Task<List<AssetManagementNetworkDiscoveryObjectDTO>> SaveOrUpdateAssetManagementNetworkDiscoveryObjects(List<AssetManagementNetworkDiscoveryObjectDTO> listToSave)
        {
            try
            {
                // The ticket is read from TicketManager at call time and sent with the list in one
                // Request, so the whole list is saved in a single call.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                    .CallAsync(x => x.SaveOrUpdateAssetManagementNetworkDiscoveryObjects(new global::Bradefen.Host.Messages.Request<List<AssetManagementNetworkDiscoveryObjectDTO>> { Ticket = TicketManager.Ticket, Data = listToSave }));
                // Any exception raised by the call or by ThrowIfError is caught below, and the
                // method then returns null instead of the saved objects.
                return response.ThrowIfError();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("WS_SaveOrUpdateAssetManagementNetworkDiscoveryObjects", ex);

                return null;
            }
        }

        public async Task<Result> SaveClickCounter(TaldaLia.Bradefen.WebServices.Entities.ClickCounter.DeviceClickCounterUnassignedDTO clickCounter)
        {
            try
            {
                // AutoMapper maps the type onto itself, so Map creates a new instance with the
                // members copied, and that copy is sent in place of the caller's object. The
                // configuration and mapper are built anew on every call.
                var mappedObject = new MapperConfiguration(cfg => cfg.CreateMap<TaldaLia.Bradefen.WebServices.Entities.ClickCounter.DeviceClickCounterUnassignedDTO, TaldaLia.Bradefen.WebServices.Entities.ClickCounter.DeviceClickCounterUnassignedDTO>()).CreateMapper().Map<TaldaLia.Bradefen.WebServices.Entities.ClickCounter.DeviceClickCounterUnassignedDTO>(clickCounter);

                // ToResult produces a plain Result, so the caller learns only whether the save
                // succeeded and gets no saved data back.
                return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                    .CallAsync(x => x.SaveClickCounter(new global::Bradefen.Host.Messages.Request<TaldaLia.Bradefen.WebServices.Entities.ClickCounter.DeviceClickCounterUnassignedDTO> { Ticket = TicketManager.Ticket, Data = mappedObject }))).ToResult();
            }
            catch(Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("WS_SaveClickCounter", ex);
                // This failure carries a message string, while most other methods here only carry
                // the exception.
                return Result.AsError("Error while saving click counter");
            }
        }

        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.ClickCounter.DeviceClickCounterUnassignedDTO>>> GetClickCounterByPrinterId(int printerI3D)
        {
            try
            {
                // Passes the printer id straight to GetClickCounterUnassigned and returns its
                // Result as is.
                return await GetClickCounterUnassigned(printerI3D);
            }
            catch(Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("WS_GetClickCounterByPrinterId", ex);
                // On failure the caller gets a fixed message, and the exception detail appears
                // only in the log.
                return Result<List<TaldaLia.Bradefen.WebServices.Entities.ClickCounter.DeviceClickCounterUnassignedDTO>>.AsError("Error while color custom table");
            }
        }

        public async Task<Result<CustomBrimeVanDesignSettingsDTO>> GetCustomBrimeVanDesignSettings()
        {
            try
            {
                // Takes no filter or ticket argument and returns the helper's Result unchanged.
                return await GetCustomBrimeVanDesignSettingsAsync();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("CustomSettings_ERROR_Loading_CustomBrimeVanDesignSetting", ex);

                return Result<CustomBrimeVanDesignSettingsDTO>.FromException(ex);
            }
        }

        public async Task<Result<CustomBrimeVanDesignSettingsDTO>> SaveOrUpdateCustomBrimeVanDesignSettings(CustomBrimeVanDesignSettingsDTO dto)
        {
            try
            {
                // The dto goes to the web service as is, with the current ticket and no copy or
                // mapping step.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                    .CallAsync(x => x.SaveOrUpdateCustomBrimeVanDesignSettings(new global::Bradefen.Host.Messages.Request<CustomBrimeVanDesignSettingsDTO> { Ticket = TicketManager.Ticket, Data = dto }));
                // ToSingleResult turns the response into a typed Result, so the caller receives
                // the settings as the web service returned them.
                return response.ToSingleResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("CustomSettings_ERROR_Loading_CustomBrimeVanDesignSetting", ex);

                // A fault in the call or in the conversion ends here as a failed typed Result.
                return Result<CustomBrimeVanDesignSettingsDTO>.FromException(ex);
            }
        }



        #region WMIData

        /// <summary>
        /// Walks the update tree depth-first and gives every node the same device.I3D. For example,
        /// a parent with two children, one of which has a child, sets DeviceI3D on all four
        /// updates. The top-level list and device must not be null, or foreach and device.I3D
        /// throw.
        /// </summary>
        private void SetDeviceI3DToWindowsUpdate(List<AssetManagementWindowsUpdateDTO> updates, global::Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO device)
        {
            foreach (var dto in updates)
            {
                dto.DeviceI3D = device.I3D;

                // The lifted comparison is false both when ChildrenUpdates is null and when it is
                // empty, so recursion only happens on a non-null list with items and never
                // receives null.
                if (dto.ChildrenUpdates?.Count > 0)
                {
                    SetDeviceI3DToWindowsUpdate(dto.ChildrenUpdates, device);
                }
            }
        }

        /// <summary>
        /// Copies eleven fields from antivirusThreat onto existingThreat in place and returns that
        /// same existingThreat instance. Any member not assigned here keeps its old value on
        /// existingThreat. A null for either argument throws.
        /// </summary>
        private AntivirusThreatDTO ApplyChangesToExistingThreat(AntivirusThreatDTO antivirusThreat, AntivirusThreatDTO existingThreat)
        {
            existingThreat.ThreatName = antivirusThreat.ThreatName;
            existingThreat.ProcessName = antivirusThreat.ProcessName;
            existingThreat.ProductType = antivirusThreat.ProductType;
            existingThreat.ThreatGUID = antivirusThreat.ThreatGUID;
            // DeviceI3D is also taken from the incoming threat, so the existing record follows
            // whichever device the new data names.
            existingThreat.DeviceI3D = antivirusThreat.DeviceI3D;
            existingThreat.Action = antivirusThreat.Action;
            existingThreat.Category = antivirusThreat.Category;
            existingThreat.Status = antivirusThreat.Status;
            existingThreat.Severity = antivirusThreat.Severity;
            existingThreat.Type = antivirusThreat.Type;
            existingThreat.DetectionTime = antivirusThreat.DetectionTime;

            // The returned object is the caller's existingThreat, not a copy, so the caller's
            // reference already holds the changes.
            return existingThreat;
        }


        #endregion
    }
}
