/*
 * Refreshes one device's hardware and antivirus records from collected WMI data, using the shared
 * device and wmiInformation fields of this partial class. Antivirus threats are matched to the
 * stored ones by ThreatGUID and written back in a single save call. Motherboard cleanup removes
 * the device's logical devices first, then each motherboard they reference. Memory saving first
 * saves the motherboards and takes the first saved id. It then replaces that board's memory arrays
 * and saves the individual memory entries.
 */
using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PhysicalDisk;
using TaldaLia.Bradefen.WebServices.Messages;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using DocuBoard.BL.Utilities;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.DataObjects;
using DocuBoard.Deployment.Util;
using log4net;
using Newtonsoft.Json.Linq;
using Zenvirix.MVVM.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarteRex.Common;
using IAssetManagementServerService = DocuBoard.Contracts.Bradefen.IAssetManagementServerService;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        private async Task UpdateAntivirusThreats()
        {
            IAssetManagementAntivirusProductService antivirusService =
                    Caliburn.Micro.IoC.Get<IAssetManagementAntivirusProductService>();

            List<AntivirusThreatDTO> antivirusThreats =
                new List<AntivirusThreatDTO>();

            // Loads the threats already stored for this device so each reported threat can be
            // matched against them by ThreatGUID.
            List<AntivirusThreatDTO> existingAntivirusThreats =
                (await antivirusService.GetAntivirusThreatsByFilter(
                    new AntivirusThreatFilter()
                    {
                        DeviceI3Ds = device.I3D.ObjectToList()
                    })).Data;

            foreach (var antivirusThreat in wmiInformation.AntivirusThreats)
            {
                // Stamps every reported threat with the current device, so both new and merged
                // records are saved against it.
                antivirusThreat.DeviceI3D = device.I3D;

                var existingAntivirusThreat = existingAntivirusThreats.FirstOrDefault(
                    x => x.ThreatGUID.Equals(antivirusThreat.ThreatGUID));

                // A GUID with no stored match is queued unchanged as a new threat, while a
                // matching one is merged into the stored record. Stored threats absent from the
                // WMI list are not put into the list passed to save.
                if (existingAntivirusThreat == null)
                {
                    antivirusThreats.Add(antivirusThreat);
                }
                else
                {
                    var updatedAntivirusThreat = ApplyChangesToExistingThreat(
                        antivirusThreat,
                        existingAntivirusThreat);

                    antivirusThreats.Add(updatedAntivirusThreat);
                }
            }

            // One batch call carries inserts and updates together; an empty WMI threat list passes
            // an empty list here.
            await antivirusService.SaveOrUpdateAntivirusThreats(antivirusThreats);
        }

        private async Task DeleteMotherboards()
        {
            await DeleteAssetManagementLogicalDevicesByFilter(
                new()
                {
                    DeviceI3Ds = device.I3D.ObjectToList()
                });

            // Runs after the logical-device delete and deletes each reported logical device's
            // MotherboardI3D concurrently; a null list yields no calls.
            await wmiInformation.AssetManagementLogicalDeviceDTO.EmptyIfNull().Select(async x =>
            await DeleteAssetManagementMotherboards(
                    new()
                    {
                        Filter = x.MotherboardI3D,
                        Mode = FilterBy.I3D,
                    })).WhenAll();

        }

        private async Task SaveMemoryArrays()
        {
            // Saves every reported motherboard concurrently; only the first result's Data is used
            // below as the motherboard id.
            var motherboardTask = (await wmiInformation.AssetManagementMotherboardDTO.EmptyIfNull().Select(async x =>
            await SaveAssetManagementMotherboards(x))
            .WhenAll());

            Result<List<ResultDTO<AssetManagementMemoryArrayDTO>>> memoryArrayTask = null;

            // Continues only when at least one motherboard result exists and its Data is neither
            // null nor -1. A first result with Data 42 uses id 42, while Data -1 skips the array
            // handling but not the memory save at the end.
            if (motherboardTask != null &&
                motherboardTask.Any() &&
                motherboardTask.FirstOrDefault()?.Data != null &&
                motherboardTask.First().Data != -1)
            {
                // The motherboard's existing arrays are deleted before the new set is saved, so
                // stored arrays are replaced rather than added to.
                await this.DeleteAssetManagementMemoryArrayByFilter(
                    new()
                    {
                        MotherboardI3Ds = new List<int>() { motherboardTask.First().Data },
                    });

                if (wmiInformation.AssetManagementMemoryArrayDTO != null)
                {
                    memoryArrayTask = await SaveAssetManagementMemoryArrays(
                        wmiInformation.AssetManagementMemoryArrayDTO.Select(x =>
                    {
                        // Each array is copied onto the saved motherboard id with the current UTC
                        // import time. It takes the memory entries whose MotherboardI3D and
                        // MemoryArrayIndex equal the array's own.
                        return new AssetManagementMemoryArrayDTO()
                        {
                            MotherboardI3D = motherboardTask.First().Data,
                            MemoryArrayIndex = x.MemoryArrayIndex,
                            MemoryDeviceCount = x.MemoryDeviceCount,
                            Use = x.Use,
                            ExtendedMaximumCapacity = x.ExtendedMaximumCapacity,
                            MaximumCapacity = x.MaximumCapacity,
                            ErrorCorrection = x.ErrorCorrection,
                            Location = x.Location,
                            ImportedAt = DateTime.UtcNow,
                            MemorySlots = wmiInformation.AssetManagementMemoryDTO != null ?
                                wmiInformation.AssetManagementMemoryDTO.EmptyIfNull()
                                .Where(y => y.MotherboardI3D == x.MotherboardI3D &&
                                        y.MemoryArrayIndex == x.MemoryArrayIndex).ToList() : null
                        };
                    }).ToList());
                }
            }

            // Runs whatever the motherboard outcome, saving each reported memory entry
            // concurrently.
            await wmiInformation.AssetManagementMemoryDTO.EmptyIfNull().Select(async x =>
            await SaveAssetManagementMemories(x)).WhenAll();

        }
    }
}
