using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.EvteTo;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.HyperV.Contracts;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Logging;

namespace DocuBoard.BL.HyperV
{
    /// <summary>
    /// Reads Hyper-V hosts through WMI (root\virtualization\v2): the management service, its settings,
    /// the virtual machines with their processor and memory settings, and the virtual switches.
    /// </summary>
    public class HyperVService : IHyperVService
    {
        private const string VirtualizationNamespace = @"virtualization\v2";

        public Task<IList<string>> SearchHyperVServersThroughIpRangeAsync(string ipFrom, string ipTo, string domain, string username, string password, IProgress<string> progress, CancellationToken token)
        {
            return Task.Run<IList<string>>(async () =>
            {
                var found = new List<string>();
                foreach (var ip in new RangeFinder().GetIPRange(IPAddress.Parse(ipFrom), IPAddress.Parse(ipTo)))
                {
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                    progress?.Report(ip);
                    var scope = await new ManagementScopeHelper(domain, username, password, ip).GetOrCreateManagementScopeForWmiNamespaceAsync(VirtualizationNamespace);
                    if (scope.IsSuccess && Query(scope.Data, "SELECT SystemName FROM Msvm_VirtualSystemManagementService").Any())
                    {
                        found.Add(ip);
                    }
                }
                return found;
            }, token);
        }

        public Task<Result<AssetManagementHVSystemServiceDTO>> GetHyperVMachineDetailsAsync(string ipAddress, string domain, string username, string password, IProgress<string> progress, CancellationToken token)
        {
            return Task.Run(async () =>
            {
                progress?.Report(ipAddress);
                var scope = await new ManagementScopeHelper(domain, username, password, ipAddress).GetOrCreateManagementScopeForWmiNamespaceAsync(VirtualizationNamespace);
                if (scope.IsError)
                {
                    return Result<AssetManagementHVSystemServiceDTO>.AsError(scope);
                }
                try
                {
                    var service = Query(scope.Data, "SELECT * FROM Msvm_VirtualSystemManagementService").FirstOrDefault();
                    if (service == null)
                    {
                        return Result<AssetManagementHVSystemServiceDTO>.AsError($"{ipAddress}: no Hyper-V management service found.");
                    }
                    var setting = Query(scope.Data, "SELECT * FROM Msvm_VirtualSystemManagementServiceSettingData").Select(s => new AssetManagementHVSystemServiceSettingDTO
                    {
                        DefaultExternalDataRoot = s["DefaultExternalDataRoot"],
                        DefaultVirtualHardDiskPath = s["DefaultVirtualHardDiskPath"],
                        MaximumMacAddress = s["MaximumMacAddress"],
                        MinimumMacAddress = s["MinimumMacAddress"],
                        NumaSpanningEnabled = s["NumaSpanningEnabled"],
                        AssetManagementHVComputerSystemDtos = Query(scope.Data, "SELECT * FROM Msvm_ComputerSystem WHERE Caption = 'Virtual Machine'").Select(vm => new AssetManagementHVComputerSystemDTO
                        {
                            ElementName = Convert.ToString(vm["ElementName"]),
                            AssetManagementHVVirtualSystemSettingDtos = Associated(scope.Data, vm, "Msvm_VirtualSystemSettingData").Select(vs => new AssetManagementHVVirtualSystemSettingDTO
                            {
                                AssetManagementHVProcessorDtos = Associated(scope.Data, vs, "Msvm_ProcessorSettingData").Select(p => new AssetManagementHVProcessorDTO { VirtualQuantity = Convert.ToInt64(p["VirtualQuantity"]) }).ToList(),
                                AssetManagementHVMemoryDtos = Associated(scope.Data, vs, "Msvm_MemorySettingData").Select(m => new AssetManagementHVMemoryDTO { VirtualQuantity = Convert.ToInt64(m["VirtualQuantity"]) }).ToList()
                            }).ToList()
                        }).ToList(),
                        AssetManagementHVVirtualSwitchDtos = Query(scope.Data, "SELECT ElementName FROM Msvm_VirtualEthernetSwitch").Select(vs => new AssetManagementHVVirtualSwitchDTO { ElementName = Convert.ToString(vs["ElementName"]) }).ToList()
                    }).ToList();

                    return Result<AssetManagementHVSystemServiceDTO>.AsSuccess(new AssetManagementHVSystemServiceDTO
                    {
                        DeviceName = Convert.ToString(service["SystemName"]),
                        Hostname = ipAddress,
                        OperationalStatus = (service["OperationalStatus"] as ushort[])?.Select(x => (int?)x).FirstOrDefault(),
                        LastInventory = DateTime.Now,
                        AssetManagementHVSystemServiceSettingDtos = setting
                    });
                }
                catch (Exception ex)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                    return Result<AssetManagementHVSystemServiceDTO>.FromException(ex);
                }
            }, token);
        }

        private static IList<ManagementBaseObject> Query(ManagementScope scope, string query)
        {
            using (var searcher = new ManagementObjectSearcher(scope, new ObjectQuery(query)))
            {
                return searcher.Get().Cast<ManagementBaseObject>().ToList();
            }
        }

        private static IList<ManagementBaseObject> Associated(ManagementScope scope, ManagementBaseObject source, string resultClass) =>
            Query(scope, $"ASSOCIATORS OF {{{((ManagementObject)source).Path.RelativePath}}} WHERE ResultClass = {resultClass}");
    }
}
