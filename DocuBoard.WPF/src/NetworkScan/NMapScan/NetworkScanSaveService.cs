/*
 * Takes a parsed nmap run, turns each host element that has child items into an OsHost, and stores
 * each one as a network-scan host record for the given customer, together with its ports. The
 * customer's asset-management devices and SNMP details are loaded once, before the host loop. Each
 * host is then linked to a device by its reverse-DNS short hostname or, failing that, to an SNMP
 * entry by its IP. A host that already has a stored record is updated, and its re-scanned ports
 * replace the stored ones. Otherwise a new host record and its ports are saved. All services are
 * resolved through Caliburn.Micro's IoC container at each use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.NMap;
using DocuBoard.WPF.Views.NetworkScan.Types;
using Simple.DotNMap;

namespace DocuBoard.WPF.Views.NetworkScan.NMapScan
{
    public class NetworkScanSaveService
    {
        /// <summary>
        /// On success the result carries the parsed hosts, not the saved records. An error from
        /// either up-front lookup is returned before any host is saved.
        /// </summary>
        public async Task<Result<List<OsHost>>> SaveNmapData(nmaprun nmaprun, int customerI3D)
        {
            var hosts = new List<OsHost>();
            // Non-host elements of the run are dropped. Hosts whose Items are null or empty are
            // dropped too, so later code can read host.Host.Items without a null check.
            hosts.AddRange(nmaprun.Items
                .Where(x => x is host)
                .Cast<host>()
                .Where(x => x.Items != null && x.Items.Length != 0)
                .Select(x => new OsHost(x)));

            // Used only for hosts without a stored record, and replaced with a fresh list for each
            // such host.
            var portsToSave = new List<AssetManagementNetworkScanPortDTO>();

            // The request has TPM-only filtering turned off, so the device list is meant to cover
            // the customer's devices generally. It is fetched once and reused for every host.
            var getAllAssetManagementDeviceByCustomerResult = await IoC.Get<IAssetManagementServerService>()
                .GetAllAssetManagementDeviceByCustomer(new GetAssetManagementDeviceByIdentifierRequest()
                {
                    CustomerI3D = customerI3D,
                    SortOrderColumn = "",
                    SearchValue = "",
                    TpmModuleOnly = false
                });

            if (getAllAssetManagementDeviceByCustomerResult.IsError)
            {
                return Result<List<OsHost>>.AsError(getAllAssetManagementDeviceByCustomerResult.Message);
            }

            var assetManagementDevices = getAllAssetManagementDeviceByCustomerResult.Data;
            var getAllAssetManagementSnmpDetailByCustomerResult = await IoC.Get<IAssetManagementSnmpService>()
                .GetAllAssetManagementSnmpDetailByCustomer(customerI3D);

            if (getAllAssetManagementSnmpDetailByCustomerResult.IsError)
            {
                return Result<List<OsHost>>.AsError(getAllAssetManagementSnmpDetailByCustomerResult.Message);
            }

            var assetManagementSnmpDescrips = getAllAssetManagementSnmpDetailByCustomerResult.Data;

            foreach (var host in hosts)
            {
                // LastScanned is set from local time (DateTime.Now) when the record is built, not
                // from any timestamp in the nmap data.
                var hostToSave = new AssetManagementNetworkScanHostDTO
                {
                    HostIP = host.Host.address.addr,
                    OS = host.Os?.name,
                    LastScanned = DateTime.Now,
                    CustomerI3D = customerI3D,
                };

                // Matching by hostname needs a successful reverse DNS lookup. When it fails, only
                // the IP-based SNMP match below is tried.
                var realHostname = await GetHostName(hostToSave.HostIP);
                if (realHostname != null)
                {
                    // Only the first label of the resolved name is compared. For example,
                    // "pc01.corp.local" becomes "pc01", which must equal DNSHostName exactly
                    // (case-sensitive ==).
                    var realHostnameWithoutDomain = realHostname.Split('.')[0];
                    var assetManagementDevice =
                        assetManagementDevices?.FirstOrDefault(x => x.DNSHostName == realHostnameWithoutDomain);
                    if (assetManagementDevice != null)
                    {
                        // The host is linked by the device's DeviceId, and by its DeviceGuid where
                        // it has one.
                        if (assetManagementDevice.DeviceGuid != null)
                        {
                            hostToSave.DeviceGuid = assetManagementDevice.DeviceGuid;
                        }

                        hostToSave.DeviceId = assetManagementDevice.DeviceId;

                        hostToSave.DeviceType = BradefenObjectKindNumeric.AssetManagementSNMPDevice;
                    }
                }

                // The check is false only when the hostname match above set the SNMP-device type,
                // so that match takes precedence over the IP match.
                if (hostToSave.DeviceType != BradefenObjectKindNumeric.AssetManagementSNMPDevice)
                {
                    // The SNMP entry is looked up by IP when no device had that hostname, or when
                    // the reverse lookup gave no name.
                    var assetManagementSnmpDescrip =
                        assetManagementSnmpDescrips?.FirstOrDefault(x => x.IPAddress == hostToSave.HostIP);
                    if (assetManagementSnmpDescrip != null)
                    {
                        // If neither match succeeds, DeviceId and DeviceType keep the values the
                        // DTO was created with, and those values still go into the lookup filter
                        // below.
                        hostToSave.DeviceId = assetManagementSnmpDescrip.I3D;
                        hostToSave.DeviceType = BradefenObjectKindNumeric.AssetManagementSNMP;
                    }
                }

                // An existing record counts as the same host only if customer, IP, device id and
                // device type all match. A host linked to a different device on a later scan
                // therefore gets a new record.
                var savedHost = await IoC.Get<IAssetManagementNetworkScanService>()
                    .GetAssetmanagementNSHost(new AssetManagementNetworkScanHostFilter()
                    {
                        CustomerI3DList = new List<int>() { customerI3D },
                        IpAdressList = new List<string>() { hostToSave.HostIP },
                        DeviceIdList = new List<int>() { hostToSave.DeviceId },
                        DeviceType = hostToSave.DeviceType
                    });

                // Null when the host has no ports element; then only the host record is saved.
                var hostPorts = host.Host.Items.FirstOrDefault(x => x is ports) as ports;


                if (savedHost.Data.Count > 0)
                {
                    var savedHostId = savedHost.Data.FirstOrDefault();
                    // The stored record's I3D is copied into the DTO so the save call below
                    // targets that record and the port lookup can filter by it.
                    hostToSave.I3D = savedHostId.I3D;
                    var savedLocalHosts = await IoC.Get<IAssetManagementNetworkScanService>()
                        .SaveOrUpdateAssetmanagementNSHost(new List<AssetManagementNetworkScanHostDTO>() { hostToSave });

                    var result = await IoC.Get<IAssetManagementNetworkScanService>()
                        .GetAssetmanagementNSPort(new AssetManagementNetworkScanPortFilter()
                        {
                            HostI3DList = new List<int>() { hostToSave.I3D }
                        });

                    if (hostPorts?.port != null)
                    {
                        var portList = new List<AssetManagementNetworkScanPortDTO>();
                        foreach (var porterino in hostPorts.port)
                        {
                            var portToSave = new AssetManagementNetworkScanPortDTO();

                            // portid is parsed with int.Parse, so a non-numeric value throws
                            // FormatException. A stored port with the same number is deleted one
                            // at a time before the new entry is queued, so a rescan replaces the
                            // port rather than duplicating it.
                            if (result.Data.Any(x => x.Port == int.Parse(porterino.portid)))
                            {
                                await IoC.Get<IAssetManagementNetworkScanService>().DeleteAssetmanagementNSPort(
                                    new List<int>()
                                    {
                                        result.Data.FirstOrDefault(x => x.Port ==
                                                                        int.Parse(porterino.portid)).I3D
                                    });
                            }

                            // The host id comes from the first record returned by the host save
                            // call, not from hostToSave.I3D.
                            portToSave.HostI3D = savedLocalHosts.Data.FirstOrDefault().I3D;
                            portToSave.Port = int.Parse(porterino.portid);
                            portToSave.Service = porterino.service?.name;

                            // Only "open" and "closed" are mapped. Any other nmap state leaves
                            // Status at the DTO's default value.
                            switch (porterino.state.state1)
                            {
                                case "open":
                                    portToSave.Status = AssetManagementNetworkScanStatus.Open;
                                    break;
                                case "closed":
                                    portToSave.Status = AssetManagementNetworkScanStatus.Closed;
                                    break;
                            }

                            portList.Add(portToSave);
                        }

                        // All of this host's ports are written in one batch, after the per-port
                        // deletes above.
                        await IoC.Get<IAssetManagementNetworkScanService>().SaveOrUpdateAssetmanagementNSPort(portList);
                    }
                }
                else
                {
                    // A newly saved host has no stored ports, so no deletes are needed and ports
                    // are simply added.
                    var savedLocalHosts = await IoC.Get<IAssetManagementNetworkScanService>()
                        .SaveOrUpdateAssetmanagementNSHost(new List<AssetManagementNetworkScanHostDTO>() { hostToSave });

                    if (hostPorts?.port != null)
                    {
                        portsToSave = new List<AssetManagementNetworkScanPortDTO>();

                        foreach (var porterino in hostPorts.port)
                        {
                            var portToSave = new AssetManagementNetworkScanPortDTO();

                            portToSave.HostI3D =
                                savedLocalHosts.Data.FirstOrDefault().I3D;
                            portToSave.Port = int.Parse(porterino.portid);
                            portToSave.Service = porterino.service?.name;

                            switch (porterino.state.state1)
                            {
                                case "open":
                                    portToSave.Status = AssetManagementNetworkScanStatus.Open;
                                    break;
                                case "closed":
                                    portToSave.Status = AssetManagementNetworkScanStatus.Closed;
                                    break;
                            }

                            portsToSave.Add(portToSave);
                        }

                        await IoC.Get<IAssetManagementNetworkScanService>().SaveOrUpdateAssetmanagementNSPort(portsToSave);
                    }
                }
            }

            return Result<List<OsHost>>.AsSuccess(hosts);
        }

        /// <summary>
        /// Performs a reverse DNS lookup on the IP string. Any exception is swallowed and null is
        /// returned, which makes the caller skip the hostname match and rely on the IP-based SNMP
        /// match.
        /// </summary>
        private async Task<string> GetHostName(string ipAddress)
        {
            try
            {
                var hostEntry = await System.Net.Dns.GetHostEntryAsync(ipAddress);
                if (hostEntry != null)
                {
                    return hostEntry.HostName;
                }
            }
            catch
            {
                // ignored
            }

            return null;
        }
    }
}
