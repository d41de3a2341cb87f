/*
 * Builds one inventory record for a single IP address by querying its SNMP agent and probing
 * Telnet, HTTP, HTTPS, MAC and ICMP. GetDeviceInfoBaseViaSNMP creates a SimpleSnmp client and
 * picks an SNMP version. It then fills the shared AssetManagementSNMPDetailDTO step by step with
 * name, type, object id, description and location, followed by the Telnet and MAC lookups. After
 * that it runs the HTTP probe, the HTTPS probe and, when the agent answered, a full OID walk and
 * network-map collection in parallel, all writing into that same DTO. Most helpers catch and log
 * their own exceptions and return a fallback, so one failed query rarely aborts the whole record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Automation;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.SNMP.Enums;
using DocuBoard.Inventory.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using SnmpSharpNet;

namespace DocuBoard.Inventory.Implementation.Services.SMNP
{
    /// <summary>
    /// Holds no per-device state in fields: every call builds its own SimpleSnmp and UdpTarget, and
    /// the only shared member is the logger.
    /// </summary>
    public class SNMP
    {
        private readonly IInventoryLogger _logger;

        public SNMP(IInventoryLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// The result is successful only when the agent answered the sysObjectID query; otherwise
        /// an error result is returned even though the DTO was filled. Exceptions escaping any
        /// step, including AggregateException from Task.WaitAll, end up in the outer catch and
        /// become a FromException result.
        /// </summary>
        internal async Task<Result<AssetManagementSNMPDetailDTO>> GetDeviceInfoBaseViaSNMP(IPAddressInfoImpersonator ipAddressInfo)
        {
            try
            {
                var ipAddress = ipAddressInfo.IpAddress;

                _logger.Info($"Start SNMP queries for ip {ipAddress}");

                var result = new AssetManagementSNMPDetailDTO();

                result.IPAddress = ipAddress;

                // Throws when SimpleSnmp reports the host as invalid; that exception is not
                // handled here and lands in the outer catch.
                var snmp = GetSimpleSnmpInstance(ipAddress, ipAddressInfo.Community);

                // First() cannot fail because GetSnmpVersion always returns at least one entry.
                // Ver2 is tested and added first, so an agent answering both versions yields
                // [Ver2, Ver1] and v2 is used for every later query.
                var snmpVersion = GetSnmpVersion(snmp, ipAddress).First();


                var telenetHelper = new TelenetHelper(_logger);

                var deviceNameResult = GetDeviceName(snmp, ipAddress, snmpVersion);
                if (deviceNameResult.IsSuccess)
                {
                    // Keeps only the first dot-separated label, e.g. "host1.example.local" becomes
                    // "host1"; a null name becomes "".
                    result.DeviceName = deviceNameResult.Data?.Split('.').FirstOrDefault() ?? "";
                }

                //describes switch, hub, router
                var deviceTypeResult = await GetDeviceType(snmp, ipAddress, ipAddressInfo, snmpVersion);
                result.DeviceType = deviceTypeResult.Data.ToString();

                var deviceOID = GetDeviceOid(snmp, ipAddress, snmpVersion);
                if (deviceOID.IsSuccess)
                {
                    result.DeviceOID = deviceOID.Data;
                }

                result.Description = await GetDescription(snmp, ipAddress, snmpVersion);

                result.Location = await GetLocation(snmp, ipAddress, snmpVersion);

                // Uses the stored domain and credentials rather than SNMP, so it runs whether or
                // not the agent answers.
                result.IsTelnetEnabled = telenetHelper.GetDeviceTelnetStatus(ipAddressInfo.Domain, ipAddressInfo.Username, ipAddressInfo.Password, ipAddressInfo.IpAddress);

                result.MacAddress = await MacHelper.GetMacAddress(IPAddress.Parse(ipAddress));

                // SNMP counts as enabled only if GetDeviceOid produced a non-blank sysObjectID;
                // name and description may still be filled (name via DNS) when this is false.
                result.IsSNMPEnabled = !string.IsNullOrWhiteSpace(result.DeviceOID);
                _logger.Debug($"Snmp Enabled: {result.IsSNMPEnabled}");
                // The continuations run on thread-pool threads and write into the same result
                // object; each one sets its own distinct properties. A failed probe leaves the
                // flag at its default instead of overwriting it.
                var tasks = new List<Task>
                {
                    Task.Run(() => GetDeviceHttpStatus(ipAddress)).ContinueWith(httpResult =>
                    {
                        _logger.Debug("Finish GetDeviceHttpStatus");
                        if (httpResult.Result.IsSuccess)
                        {
                            result.IsHTTPSupported = httpResult.Result.Data;
                        }
                    }, TaskScheduler.Current),
                    Task.Run(() => GetDeviceHttpsStatus(ipAddress)).ContinueWith(httpsResult =>
                    {
                        _logger.Debug("Finish GetDeviceHttpsStatus");
                        if (httpsResult.Result.IsSuccess)
                        {
                            result.IsHttpsSupported = httpsResult.Result.Data;
                        }
                    }, TaskScheduler.Current),
                };
                // The walk and network map need a responding agent, so they are only scheduled
                // when sysObjectID answered.
                if (result.IsSNMPEnabled)
                {
                    tasks.Add(Task.Run(() => SnmpWalk(ipAddressInfo, result, snmpVersion)).ContinueWith(x =>
                    {
                        _logger.Debug("Finish SnmpWalk");
                        result.AssetManagementSnmpOidClasses = x.Result;
                    }, TaskScheduler.Current));
                    // Task.Run unwraps the async method, so the continuation logs once the network
                    // map has finished. GetSnmpNetworkMap catches its own errors, so this task
                    // does not fault from them.
                    tasks.Add(Task.Run(() => GetSnmpNetworkMap(ipAddressInfo, result, snmpVersion))
                    .ContinueWith(task => _logger.Debug("Finish GetSnmpNetworkMap")));
                }

                // Blocks the calling thread until every probe and its continuation completes. If a
                // continuation throws (for instance reading Result of a faulted probe), WaitAll
                // raises AggregateException into the outer catch.
                Task.WaitAll(tasks.ToArray());
                _logger.Debug("Begin Ping");
                // Ping runs only after all parallel probes have finished, as the last network
                // check.
                var ping = await Task.Run(() => Ping(ipAddress));

                // Check if SNMP is enabled
                if (!result.IsSNMPEnabled)
                {
                    // SNMP is not enabled
                    return Result<AssetManagementSNMPDetailDTO>.AsError("Keine Antwort per SNMP erhalten.");
                }

                // Check if the host has a device based on ports and ping status
                if (!ping && !result.IsSNMPEnabled && !result.IsHTTPSupported && !result.IsHttpsSupported && !result.IsTelnetEnabled && !result.IsSSHEnabled)
                {
                    // No device behind the IP
                    return Result<AssetManagementSNMPDetailDTO>.AsError($"An der IP {ipAddress} lauscht kein Gerät.");
                }

                // Reached only when sysObjectID answered, carrying whatever the probes managed to
                // fill in.
                return Result<AssetManagementSNMPDetailDTO>.AsSuccess(result);
            }
            catch (Exception e)
            {
                _logger.Fatal("Unexpected error with GetDeviceInfoBaseViaSNMP", e);
                return Result<AssetManagementSNMPDetailDTO>.FromException(e);
            }
        }

        /// <summary>
        /// Retry = 2 applies to every Get on this client; MaxRepetitions = 200 is the bulk-request
        /// repetition count. An unresolvable host leaves Valid false and raises an exception
        /// instead of returning a half-usable client.
        /// </summary>
        private SimpleSnmp GetSimpleSnmpInstance(string host, string community)
        {
            var snmp = new SimpleSnmp(host, community);
            snmp.Retry = 2;
            snmp.MaxRepetitions = 200;
            if (!snmp.Valid)
            {
                throw new Exception($"SNMP agent host name/ip address is invalid for {host}");
            }

            return snmp;

        }

        /// <summary>
        /// Probes sysName (1.3.6.1.2.1.1.5.0) once per version, v2 before v1, and lists the
        /// versions that produced any binding. When none answer, or any exception occurs, it falls
        /// back to a single Ver1 entry, so callers always receive a non-empty array.
        /// </summary>
        private SnmpVersion[] GetSnmpVersion(SimpleSnmp snmp, string ipAddress)
        {
            var versions = new List<SnmpVersion>();

            try
            {
                _logger.Info($"Start get snmp version {ipAddress}");

                var v2 = snmp.Get(SnmpVersion.Ver2, new[] { "1.3.6.1.2.1.1.5.0" });
                if (v2.EmptyIfNull().Any())
                {
                    _logger.Info($"Snmp version 2 for host {ipAddress}");
                    versions.Add(SnmpVersion.Ver2);
                }

                var v1 = snmp.Get(SnmpVersion.Ver1, new[] { "1.3.6.1.2.1.1.5.0" });
                if (v1.EmptyIfNull().Any())
                {
                    _logger.Info($"Snmp version 1 for host {ipAddress}");
                    versions.Add(SnmpVersion.Ver1);
                }

                if (versions.Count > 0)
                {
                    return versions.ToArray();
                }

                return new SnmpVersion[] { SnmpVersion.Ver1 };
            }
            catch (Exception e)
            {
                _logger.Fatal($"Snmp version 1 for host {ipAddress}", e);
                return new SnmpVersion[] { SnmpVersion.Ver1 };
            }
        }

        /// <summary>
        /// Requests sysName plus one enterprise-specific OID in a single Get and returns the first
        /// non-blank value. Without one it falls back to Dns.GetHostEntry, which resolves the
        /// address string to a host name. A lookup failure becomes an error result, leaving
        /// DeviceName unset.
        /// </summary>
        private Result<string> GetDeviceName(SimpleSnmp snmp, string host, SnmpVersion snmpVersion)
        {
            try
            {
                _logger.Info($"Start snmp query for device name for ip {host}");

                var oids = snmp.Get(snmpVersion, new[] { "1.3.6.1.2.1.1.5.0", "1.3.6.1.4.1.1347.40.10.1.1.5.1" });

                var name = oids.EmptyIfNull().FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Value.ToString()));
                // With no matching binding FirstOrDefault yields a default pair whose Value is
                // null, hence the null-conditional check.
                if (!string.IsNullOrWhiteSpace(name.Value?.ToString()))
                {
                    return Result<string>.AsSuccess(name.Value.ToString());
                }

                _logger.Debug($"Ip {host} does not respond to snmp query so get device name via Dns");

                var hostEntry = Dns.GetHostEntry(host);

                return Result<string>.AsSuccess(hostEntry.HostName);
            }
            catch (Exception e)
            {
                _logger.Fatal($"Unexpected error with GetDeviceName for host {host}", e);
                return Result<string>.FromException(e);
            }
        }

        /// <summary>
        /// Decides the type in fixed order: no sysDescr reply gives Unknown; a non-null Printer-MIB
        /// (1.3.6.1.2.1.43) reply with no SMI NULL values gives Printer; a successful
        /// SNMPHelper.IsSwitch gives Switch; otherwise ipForwarding decides. Example: ipForwarding
        /// reads 1 and IsSwitch fails, so the result is Router; a value of 2 gives Device.
        /// </summary>
        private async Task<Result<DeviceType>> GetDeviceType(SimpleSnmp snmp, string host, IPAddressInfoImpersonator ipAddressInfo, SnmpVersion snmpVersion)
        {
            try
            {
                _logger.Info($"Start snmp query for device type for ip {host}");

                var whooleResult = snmp.Get(snmpVersion, new[] { "1.3.6.1.2.1.1.1.0" });
                if (whooleResult == null)
                {
                    return Result<DeviceType>.AsSuccess(DeviceType.Unknown);
                }
                var printerResult = snmp.Get(snmpVersion, new[] { "1.3.6.1.2.1.43.5.1.1.1.1" });
                if (printerResult != null)
                {
                    // All() is also true for an empty but non-null reply.
                    if (printerResult.All(x => x.Value.Type != SnmpConstants.SMI_NULL))
                    {
                        return Result<DeviceType>.AsSuccess(DeviceType.Printer);
                    }
                }
                
                var ipForwardingResult = snmp.Get(snmpVersion, new[] { "1.3.6.1.2.1.4.1.0" });
                // ipForwarding (1.3.6.1.2.1.4.1.0) is parsed as an integer. A non-numeric value
                // makes Convert.ToInt32 throw, which the catch turns into an error result; no
                // reply leaves it null, which later maps to Device.
                var ipForwardingSetting = ipForwardingResult.EmptyIfNull().Any()
                    ? Convert.ToInt32(ipForwardingResult.EmptyIfNull().First().Value.ToString())
                    : null as int?;
                
                var snmPHelper = new SNMPHelper(_logger);

                var pingResult = await snmPHelper.IsSwitch(ipAddressInfo, snmpVersion);
                if (pingResult.IsSuccess)
                {
                    return Result<DeviceType>.AsSuccess(DeviceType.Switch);
                }
                return Result<DeviceType>.AsSuccess(ipForwardingSetting == 1 ? DeviceType.Router : DeviceType.Device);
            }
            catch (Exception e)
            {
                _logger.Fatal($"Unexpected error with GetDeviceType for host {host}", e);
                return Result<DeviceType>.FromException(e);
            }
        }

        /// <summary>
        /// Reads sysObjectID (1.3.6.1.2.1.1.2.0). Its success is the sole basis for IsSNMPEnabled
        /// in the caller, and an empty reply is reported as an error.
        /// </summary>
        private Result<string> GetDeviceOid(SimpleSnmp snmp, string host, SnmpVersion snmpVersion)
        {
            try
            {
                _logger.Info($"Start snmp query for device oid for ip {host}");

                var oids = snmp.Get(snmpVersion, new[] { "1.3.6.1.2.1.1.2.0" }).EmptyIfNull().ToList();
                if (!oids.Any())
                {
                    return Result<string>.AsError("Das Gerät reagiert nicht auf SNMP.");
                }

                return Result<string>.AsSuccess(oids.First().Value.ToString());
            }
            catch (Exception e)
            {
                _logger.Fatal($"Unexpected error with GetDeviceOID for host {host}", e);
                return Result<string>.FromException(e);
            }
        }

        /// <summary>
        /// Reads sysDescr (1.3.6.1.2.1.1.1.0) on a pool thread and keeps the last binding returned.
        /// A null reply leaves the description empty; an empty reply leaves the default pair, whose
        /// null Value throws on ToString, and the catch then returns an empty string.
        /// </summary>
        private async Task<string> GetDescription(SimpleSnmp snmp, string host, SnmpVersion snmpVersion)
        {
            string deviceName = string.Empty;
            try
            {
                _logger.Info($"Start snmp query for device description for ip {host}");
                var returnResult = new KeyValuePair<Oid, AsnType>();
                var deviceNames = await Task.Run(() => snmp.Get(snmpVersion, new[] { "1.3.6.1.2.1.1.1.0" }));
                if (deviceNames == null)
                {
                    _logger.Debug($"Ip {host} does not respond to snmp query so get device description via Dns");
                }
                else
                {
                    foreach (var foundName in deviceNames)
                    {
                        returnResult = foundName;
                    }

                    deviceName = returnResult.Value.ToString();
                }
            }
            catch (Exception e)
            {
                _logger.Fatal($"Unexpected error with GetDeviceName for host {host}", e);
                return string.Empty;
            }
            return deviceName;
        }

        /// <summary>
        /// Same pattern as GetDescription, but for sysLocation (1.3.6.1.2.1.1.6.0): empty string on
        /// no reply or any exception.
        /// </summary>
        private async Task<string> GetLocation(SimpleSnmp snmp, string host, SnmpVersion snmpVersion)
        {
            string deviceName = string.Empty;
            try
            {
                _logger.Info($"Start snmp query for device location for ip {host}");
                var returnResult = new KeyValuePair<Oid, AsnType>();
                var deviceNames = await Task.Run(() => snmp.Get(snmpVersion, new[] { "1.3.6.1.2.1.1.6.0" }));
                if (deviceNames == null)
                {
                    _logger.Debug($"Ip {host} does not respond to snmp query so get device location via Dns");
                }
                else
                {
                    foreach (var foundName in deviceNames)
                    {
                        returnResult = foundName;
                    }

                    deviceName = returnResult.Value.ToString();
                }
            }
            catch (Exception e)
            {
                _logger.Fatal($"Unexpected error with Location for host {host}", e);
                return string.Empty;
            }
            return deviceName;
        }

        /// <summary>
        /// Any completed response counts as HTTP support. HttpWebRequest reports error status codes
        /// as WebException, so a 404 or 500 yields false. Exceptions of other types, including from
        /// WebRequest.Create, are not caught here.
        /// </summary>
        private Result<bool> GetDeviceHttpStatus(string host)
        {
            _logger.Info($"Start Http request for ip {host}");
            var request = (HttpWebRequest)WebRequest.Create($"http://{host}");
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return Result<bool>.AsSuccess(true);
                }
            }
            catch (WebException e)
            {
                return Result<bool>.AsSuccess(false);
            }
        }

        /// <summary>
        /// Only a successful GetResponse yields true. For the one HResult value tested, the IPv4
        /// and hostname checks still end in false on every path, as do all other WebExceptions.
        /// </summary>
        private async Task<Result<bool>> GetDeviceHttpsStatus(string host)
        {
            _logger.Info($"Start Https request for ip {host}");
            var requestSecure = (HttpWebRequest)WebRequest.Create($"https://{host}");

            try
            {
                using (var response = await Task.Run(() => (HttpWebResponse)requestSecure.GetResponse()))
                {
                    return Result<bool>.AsSuccess(true);
                }
            }
            catch (WebException e)
            {
                if (e.HResult != -2146233079)
                {
                    return Result<bool>.AsSuccess(false);
                }

                try
                {
                    var isIp = Utility.IsValidIPv4Address(host);
                    if (!isIp)
                    {
                        return Result<bool>.AsSuccess(false);
                    }

                    var hostname = Utility.IpToHostname(host);
                    if (string.IsNullOrWhiteSpace(hostname))
                    {
                        return Result<bool>.AsSuccess(false);
                    }
                }
                catch
                {
                    return Result<bool>.AsSuccess(false);
                }

                return Result<bool>.AsSuccess(false);
            }
        }

        private List<AssetManagementSNMPOidClassDTO> SnmpWalk(IPAddressInfoImpersonator ipAddressInfo, AssetManagementSNMPDetailDTO device, SnmpVersion snmpVersion)
        {
            var results = new List<AssetManagementSNMPOidClassDTO>();
            var community = new OctetString(ipAddressInfo.Community);
            var param = new AgentParameters(community)
            {
                Version = snmpVersion

            };
            var address = new IpAddress(ipAddressInfo.IpAddress);
            var target = new UdpTarget((IPAddress)address, 161, 2000, 5);

            var rootOid = new Oid("1.3.6.1");
            var nextOid = (Oid)rootOid.Clone();

            Pdu request;
            // SNMP v1 has no GetBulk, so v1 walks one binding per GetNext while v2 fetches several
            // per request.
            request = new Pdu(PduType.GetNext);
            if (snmpVersion == SnmpVersion.Ver2)
            {
                request = new Pdu(PduType.GetBulk);
            }
            while (nextOid != null)
            {

                // Once the request carries a non-zero id, each further iteration increments it so
                // successive packets have distinct ids.
                if (request.RequestId != 0)
                {
                    request.RequestId += 1;
                }
                /* Clear Oids from the Vb list. */
                request.VbList.Clear();
                /* Initialize request Oids to the next available. */
                request.VbList.Add(nextOid);

                // The cap is checked before each request, so a bulk reply can push the count past
                // 2000. Example: 1990 collected plus a 50-binding reply gives 2040, and the next
                // iteration breaks.
                if (results.Count > 2000)
                {
                    break;
                }
                SnmpPacket result = null;
                try
                {
                    result = target.Request(request, param);
                }
                catch (Exception ex)
                {
                    _logger.Info("Error in SNMP reply. Error " + ex.Message);
                    break;
                }

                if (result != null)
                {
                    // ErrorStatus other then 0 is an error returned by 
                    // the Agent - see SnmpConstants for error definitions
                    if (result.Pdu.ErrorStatus != 0)
                    {
                        _logger.Info($"Error in SNMP reply. Error {result.Pdu.ErrorStatus} index {result.Pdu.ErrorIndex}");

                        break;
                    }
                    else
                    {
                        // Walk through returned variable bindings

                        foreach (Vb v in result.Pdu.VbList)
                        {
                            // The last in-tree binding becomes the starting point of the next
                            // GetNext/GetBulk; leaving the root subtree or reaching
                            // end-of-MIB-view sets nextOid to null, which ends the loop.
                            if (v.Value.Type != SnmpConstants.SMI_ENDOFMIBVIEW && rootOid.IsRootOf(v.Oid))
                            {
                                results.Add(new AssetManagementSNMPOidClassDTO()
                                {
                                    OID = v.Oid.ToString(),
                                    Name = SnmpConstants.GetTypeName(v.Value.Type),
                                    Description = "",
                                    Value = v.Value.ToString(),
                                    SNMPDetailI3D = device.I3D
                                });
                                // Set up the variable binding list for the next request.
                                nextOid = v.Oid;
                            }
                            else
                            {
                                nextOid = null;
                            }
                        }
                    }
                }
                else
                {
                    // A null reply leaves nextOid unchanged, so the same request is sent again on
                    // the next iteration.
                    _logger.Info("No response received from SNMP agent.");
                }
            }

            // Clean up the Snmp object.

            target.Close();
            return results;
        }

        /// <summary>
        /// Fills device detail, ARP cache and routing table one after another through a single
        /// SNMPHelper, each stored on the DTO as returned. An exception is logged and swallowed,
        /// leaving the later properties unset.
        /// </summary>
        private async Task GetSnmpNetworkMap(IPAddressInfoImpersonator ipAddressInfo, AssetManagementSNMPDetailDTO snmpDetailDto, SnmpVersion snmpVersion)
        {
            try
            {
                var snmpHelper = new SNMPHelper(_logger);

                _logger.Debug("Begin GetDeviceDetail");
                var detailResult = await snmpHelper.GetDeviceDetail(ipAddressInfo, snmpVersion);
                _logger.Debug("Finish GetDeviceDetail");
                snmpDetailDto.SnmpArpNetworkMapDeviceDetail = detailResult.Data;

                var snmpValue = new SNMPValueImpersonator
                {
                    IpAddress = ipAddressInfo.IpAddress,
                    CommunityString = ipAddressInfo.Community,
                };

                _logger.Debug("Start GetSnmpArpAppCache");
                snmpDetailDto.SnmpArpAppCaches = await snmpHelper.GetSnmpArpAppCache(snmpValue, snmpVersion);
                _logger.Debug("Finish GetSnmpArpAppCache");

                _logger.Debug("Start GetSnmpRoutingTable");
                snmpDetailDto.SnmpArpRoutings = await snmpHelper.GetSnmpRoutingTable(snmpValue, snmpVersion);
                _logger.Debug("Finish GetSnmpRoutingTable");
            }
            catch (Exception e)
            {
                _logger.Fatal($"Unexpected error with GetSnmpNetworkMap", e);
            }

        }

        /// <summary>
        /// Sends one ICMP echo with default settings. Only an IPStatus.Success reply counts as
        /// alive; any exception counts as not alive.
        /// </summary>
        private bool Ping(string ipAddress)
        {
            _logger.Info($"Send Ping for IP {ipAddress}");
            try
            {
                var ping = new Ping();
                var pingStatus = ping.Send(ipAddress);

                return pingStatus != null && pingStatus.Status == System.Net.NetworkInformation.IPStatus.Success;
            }
            catch
            {
                // If anything goes wrong, that also means it's not alive.
                return false;
            }
        }
    }
}
