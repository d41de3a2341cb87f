/*
 * Pushes hardware and log data held in wmiInformation to remote services for the current device,
 * relying on the device and wmiInformation fields being populated first. Network adapters are
 * saved concurrently and their returned ids collected. Stored configurations for those adapters
 * are then deleted, and the new configurations are linked to the adapters by device id and saved.
 * Event log types are reconciled by deleting ones no longer reported before saving the current
 * set. Memory is saved after the motherboard and memory arrays so their returned ids can be
 * assigned as links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.DocuBoard.Misc;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        public async Task SaveOrUpdateNetworkAdapter()
        {
            var savedNetworkAdapter = new List<AssetManagementNetworkAdapterDTO>();

            // Each adapter save runs concurrently and writes the service-assigned id back into the
            // DTO. The lock is needed because completions can add to the shared list from
            // different threads.
            var networkAdapterTask = Task.WhenAll(wmiInformation.AssetManagementNetworkAdapterDTO.EmptyIfNull().Select(async f =>
            {
                f.DeviceI3D = device.I3D;
                var result = await bradefenWebService.SaveAssetManagementNetworkAdapter(f);
                f.I3D = result.Data;
                lock (savedNetworkAdapter)
                {
                    savedNetworkAdapter.Add(f);
                }
                return result;
            }));
            await networkAdapterTask;

            // Only adapters that received a non-zero id take part. Their stored configurations are
            // cleared so the save below replaces them instead of adding to them.
            var removeIds = savedNetworkAdapter.Where(x => x.I3D != 0).Select(x => x.I3D).ToList();
            if (removeIds.Count > 0)
            {
                await bradefenWebService.DeleteAssetManagementNetworkAdapterConfiguration(new AssetManagementNetworkAdapterConfigurationFilter
                {
                    NetworkAdapterI3Ds = removeIds
                });
            }

            // Save network adapter configurations
            var networkAdapterConfigurations = wmiInformation.NetworkAdapterConfigurations?.ToList() ?? new List<AssetManagementNetworkAdapterConfigurationDTO>();
            foreach (var adapterConfiguration in networkAdapterConfigurations)
            {
                // Example: a configuration with DeviceId "X" and a saved adapter with DeviceID "X"
                // and I3D 7 gives NetworkAdapterI3D 7. Without a match it gets 0 and is dropped by
                // the filter below.
                adapterConfiguration.NetworkAdapterI3D = savedNetworkAdapter.FirstOrDefault(x => x.I3D != 0 && x.DeviceID == adapterConfiguration.DeviceId)?.I3D ?? 0;
            }
            var adapterToSave = networkAdapterConfigurations.Where(x => x.NetworkAdapterI3D != 0).ToList();
            if (adapterToSave.Count > 0)
            {
                await bradefenWebService.SaveOrUpdateAssetManagementNetworkAdapterConfiguration(adapterToSave);
            }
        }

        public async Task SaveOrUpdateAssetManagementEventlogs()
        {
            // Each batch is awaited before the next is sent, so requests go out one at a time.
            foreach (var logEvents in wmiInformation.AssetManagementEventlogDTO.Batch(15000))
            {
                await eventLogService.SaveOrUpdateAssetManagementEventlogs(new AssetManagementEventlogSaveRequest()
                {
                    EventList = logEvents.ToList()
                });
            }
        }

        #region Eventlog

        public async Task SaveAssetManagementDeviceEventLogType()
        {
            var res = await eventLogService.GetAssetManagementDeviceEventLogTypeByFilter(new AssetManagementDeviceEventLogTypeFilter()
            {
                DeviceI3D = device.I3D
            });

            // If the lookup fails, nothing is deleted or saved.
            if (res.IsSuccess)
            {
                // Stored types whose EventLogType is absent from the current collection count as
                // obsolete. Example: stored {A, B} and current {B, C} deletes A, then saves B and
                // C.
                var obsoleteLogTypes = res.Data?.Where(x => !wmiInformation.AssetManagementDeviceEventLogTypeDtos.Any(f => f.EventLogType == x.EventLogType)).ToList();
                if (obsoleteLogTypes?.Count() > 0)
                {
                    await eventLogService.DeleteAssetManagementDeviceEventLogTypeByFilter(new AssetManagementDeviceEventLogTypeFilter()
                    {
                        I3Ds = obsoleteLogTypes.Select(x => x.I3D).ToList()
                    });
                }

                await eventLogService.SaveAssetManagementDeviceEventLogType(wmiInformation.AssetManagementDeviceEventLogTypeDtos);
            }
        }

        #endregion

        public async Task SaveAssetManagementMemory()
        {
            // WhenAll over a single task yields a one-element array. Its Data is the motherboard
            // id stamped onto every memory array.
            var motherboardTask = await Task.WhenAll(bradefenWebService.SaveAssetManagementMotherboard(wmiInformation.AssetManagementMotherboardDTO));
            // With no memory arrays this stays null, and memory modules are saved without an array
            // link.
            var memoryArrayTask = wmiInformation.AssetManagementMemoryArray != null ? await bradefenWebService.SaveAssetManagementMemoryArray(wmiInformation.AssetManagementMemoryArray.Select(x =>
            {
                x.MotherboardI3D = motherboardTask.First().Data;
                return x;
            }).ToList()) : null;

            var task = Task.WhenAll(wmiInformation.AssetManagementMemory.EmptyIfNull().Select(f =>
            {
                f.DeviceI3D = device.I3D;
                if (memoryArrayTask != null)
                {
                    if (memoryArrayTask.Data?.Count > 0)
                    {
                        // Tags are compared after trimming. The chain runs from the module Tag to
                        // its location, then to PhysicalMemoryArrayTag, then to the saved array's
                        // I3D. A found location with no matching array sets MemoryArrayI3D to
                        // null.
                        var location = wmiInformation.AssetManagementPhysicalMemoryLocation.FirstOrDefault(x => x.PhysicalMemoryTag?.Trim() == f.Tag?.Trim());

                        if (location != null)
                        {
                            var memoryArray = memoryArrayTask.Data.FirstOrDefault(x => x.Data?.Tag?.Trim() == location.PhysicalMemoryArrayTag?.Trim());
                            f.MemoryArrayI3D = memoryArray?.Data?.I3D;
                        }
                    }
                }

                // The save task is returned without awaiting, so all memory saves run concurrently
                // until the await below.
                return bradefenWebService.SaveAssetManagementMemory(f);
            }));

            await task;
        }
    }

}
