/*
 * Finds the DNS servers configured on the local machine and, for one chosen server, collects its
 * name, IPv4 address, settings, zones and query statistics by running PowerShell scripts in a
 * remote runspace. ScanDnsServer drives the scan in three steps: GetDnsServer, then
 * GetDnsServerSetting, then GetDnsServerStatistics. It stops at the first error Result and copies
 * the later parts into the DTO built by the first step. Each step gets its PSObjects from
 * GetPowerShellOutput, which opens a runspace through PowershellHelper and disposes it after one
 * invocation. Failures come back as Result errors, except in GetDnsServerSetting, which logs and
 * rethrows.
 */
using System.Collections.Generic;
using System.Linq;
using DocuBoard.Contracts.DNS.Contracts;
using DocuBoard.Common.Helper;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using System.Management.Automation.Runspaces;
using System.Management.Automation;
using System.Security;
using Microsoft.Management.Infrastructure;
using System;
using DocuBoard.Inventory.Common;
using System.Net.NetworkInformation;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;


namespace DocuBoard.BL.DNS
{
    public class DnsServerService : IDnsServerService
    {
        #region Methods

        /// <summary>
        /// Reads only local adapter configuration, plus one reverse lookup per address, on a
        /// thread-pool thread. If there is no Ethernet adapter or it has no DNS addresses, the list
        /// comes back empty. The token is only passed to Task.Run, so it can stop the work before
        /// it starts but not partway through the loop.
        /// </summary>
        public async Task<IList<AssetManagementDNSServerDTO>> GetDnsServerInNetwork(CancellationToken token)
        {
            // Filled inside the lambda and returned only after the await, so the caller never sees
            // a half-built list.
            IList<AssetManagementDNSServerDTO> dnsServerList = new List<AssetManagementDNSServerDTO>();

            await Task.Run(() =>
            {
                var allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                // Filters by interface type alone, so wireless, loopback and tunnel adapters never
                // reach the list.
                var adapterInUse = allNetworkInterfaces
                    .Where(x => x.NetworkInterfaceType == NetworkInterfaceType.Ethernet);

                // Where never yields null, so in practice the Count test decides this branch.
                if (adapterInUse != null && adapterInUse.Count() > 0)
                {
                    NetworkInterface adapter = adapterInUse.First(); //just grab the first one for now. It shouldn't matter, good enough for now.
                    var adapterProperties = adapter.GetIPProperties();
                    IPAddressCollection dnsServers = adapterProperties.DnsAddresses;
                    if (dnsServers.Count > 0)
                    {
                        foreach (var dnsAddress in dnsServers)
                        {
                            //Convert ServerAddresses into serverListItems
                            var server = new AssetManagementDNSServerDTO();
                            server.IPAddress = dnsAddress.ToString();
                            string hostName = string.Empty;
                            try
                            {
                                // Reverse lookup of the server address. A failed lookup throws
                                // rather than returning null, which is why the catch below
                                // supplies the name.
                                var hostEntry = System.Net.Dns.GetHostEntry(dnsAddress.ToString());
                                if (hostEntry != null)
                                {
                                    hostName = hostEntry.HostName;
                                }
                            }
                            catch
                            {
                                hostName = dnsAddress.ToString();
                            }

                            server.ServerName = hostName;
                            dnsServerList.Add(server);
                        }
                    }
                }
            }, token);

            return dnsServerList;
        }

        /// <summary>
        /// Runs the synchronous ScanDnsServer on a thread-pool thread. As with the method above,
        /// the token only keeps the task from starting and cannot interrupt a scan that is already
        /// running.
        /// </summary>
        public Task<Result<AssetManagementDNSServerDTO>> GetDNSServerDetailsAsync(string server, string domain, string username, string password, IProgress<string> progress, CancellationToken token)
        {
            return Task.Run(() =>
            {
                return ScanDnsServer(server, domain, username, password);
            }, token);
        }

        /// <summary>
        /// Order matters here: the identity DTO from GetDnsServer is the object returned, and the
        /// settings, zones and statistics are copied onto it. Any error Result from a step is
        /// returned at once, so later steps and remote sessions never run.
        /// </summary>
        public Result<AssetManagementDNSServerDTO> ScanDnsServer(string hostOrIp, string domain, string username, string password)
        {
            try
            {
                var dnsServer = GetDnsServer(hostOrIp, domain, username, password);
                if (dnsServer.IsError)
                {
                    return dnsServer;
                }

                var dnsServerSetting = GetDnsServerSetting(hostOrIp, domain, username, password);
                if (dnsServerSetting.IsError)
                {
                    return dnsServerSetting;
                }

                // Only these two collections are taken from the settings result; its other fields
                // stay unset and are dropped.
                dnsServer.Data.AssetManagementDNSServerSettings = dnsServerSetting.Data.AssetManagementDNSServerSettings;
                dnsServer.Data.AssetManagementDNSZones = dnsServerSetting.Data.AssetManagementDNSZones;

                var dnsServerStatistics = GetDnsServerStatistics(hostOrIp, domain, username, password);
                if (dnsServerStatistics.IsError)
                {
                    // The statistics Result has a different payload type, so AsError wraps it into
                    // the DTO's Result type.
                    return Result<AssetManagementDNSServerDTO>.AsError(dnsServerStatistics);
                }

                dnsServer.Data.AssetManagementDNSStatistics = dnsServerStatistics.Data;

                return Result<AssetManagementDNSServerDTO>.AsSuccess(dnsServer.Data);
            }
            catch (Exception ex)
            {
                // Also catches the exception that GetDnsServerSetting rethrows, so callers of
                // ScanDnsServer get an error Result instead of an exception.
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                return Result<AssetManagementDNSServerDTO>.FromException(ex);
            }
        }

        /// <summary>
        /// Walks every returned object, and each one that carries the properties overwrites the
        /// fields set by the one before. If the script returns nothing, the result is still a
        /// success, with ServerName and IPAddress left at their defaults.
        /// </summary>
        private Result<AssetManagementDNSServerDTO> GetDnsServer(string hostOrIp, string domain, string username, string password)
        {
            var dnsServerDto = new AssetManagementDNSServerDTO();
            try
            {
                var resDnsServer = GetPowerShellOutput(hostOrIp, domain, username, password, PowershellScripts.DnsServerScript());

                if (resDnsServer.IsError)
                {
                    return Result<AssetManagementDNSServerDTO>.AsError(resDnsServer);
                }

                foreach (var entry in resDnsServer.Data)
                {
                    // Assumes each pipeline object wraps a CimInstance; anything else throws
                    // InvalidCastException, which the catch turns into an error Result.
                    var propertyCollection = ((CimInstance)entry.BaseObject).CimInstanceProperties;

                    var serverName = propertyCollection.FirstOrDefault(x => x.Name == Constants.ServerName);
                    if (serverName != null)
                    {
                        dnsServerDto.ServerName = Convert.ToString(serverName.Value);
                    }

                    var serverAddresses = propertyCollection.FirstOrDefault(x => x.Name == Constants.ServerAddresses);
                    if (serverAddresses != null)
                    {
                        string[] ipAddresses = (string[])serverAddresses.Value;
                        dnsServerDto.IPAddress = ipAddresses.FirstOrDefault(f => IPAddress.Parse(f).AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                    }
                }
                return Result<AssetManagementDNSServerDTO>.AsSuccess(dnsServerDto);                
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                return Result<AssetManagementDNSServerDTO>.FromException(ex);
            }
        }

        /// <summary>
        /// Only the first output object is read. Empty output is reported as an error, so
        /// ScanDnsServer never merges an empty settings result.
        /// </summary>
        private Result<AssetManagementDNSServerDTO> GetDnsServerSetting(string hostOrIp, string domain, string username, string password)
        {
            try
            {
                var resDnsServerSetting = GetPowerShellOutput(hostOrIp, domain, username, password, PowershellScripts.DnsServerSettingScript());
                if (resDnsServerSetting.IsError)
                {
                    return Result<AssetManagementDNSServerDTO>.AsError(resDnsServerSetting);
                }
                if(!resDnsServerSetting.Data.Any())
                {
                    return Result<AssetManagementDNSServerDTO>.AsError(Constants.DnsServerNoSettingsFound);
                }

                // Same CimInstance cast as in GetDnsServer; here a failed cast is logged and
                // rethrown.
                var propertyCollectionSetting = ((CimInstance)resDnsServerSetting.Data.First().BaseObject).CimInstanceProperties;
                // Settings: every non-null property named ServerSetting is cast to CimInstance and
                // mapped, and VersionNumber joins the major and minor parts, so 10 and 0 give
                // "10.0". Zones: only the first non-null ServerZone value is used, read as a
                // CimInstance array. EmptyIfNull turns a missing zone property into an empty array
                // instead of a null.
                var serverDns = new AssetManagementDNSServerDTO
                {
                    AssetManagementDNSServerSettings = propertyCollectionSetting.Where(f => f.Name == Constants.ServerSetting && f.Value != null).Select(f => f.Value).Cast<CimInstance>().Select(f => new AssetManagementDNSServerSettingDTO()
                    {
                        BindSecondaries = f.CimInstanceProperties.TryGetValue<bool>(Constants.BindSecondaries),
                        BootMethod = f.CimInstanceProperties.TryGetValue<int>(Constants.BootMethod),
                        EnableIPv6 = f.CimInstanceProperties.TryGetValue<bool>(Constants.EnableIPv6),
                        LocalNetPriority = f.CimInstanceProperties.TryGetValue<bool>(Constants.LocalNetPriority),
                        VersionNumber = f.CimInstanceProperties.TryGetValue<string>(Constants.VersionMajor) + "." + f.CimInstanceProperties.TryGetValue<string>(Constants.VersionMinor),
                        RoundRobin = f.CimInstanceProperties.TryGetValue<bool>(Constants.RoundRobin),
                        StrictFileParsing = f.CimInstanceProperties.TryGetValue<bool>(Constants.StrictFileParsing)
                    }).ToArray(),


                    AssetManagementDNSZones = propertyCollectionSetting.Where(f => f.Name == Constants.ServerZone && f.Value != null).Select(f => f.Value).Cast<CimInstance[]>().FirstOrDefault().EmptyIfNull<CimInstance>().Select(f => new AssetManagementDNSZoneDTO()
                    {
                        ZoneName = f.CimInstanceProperties.TryGetValue<string>(Constants.ZoneName),
                        ZoneType = f.CimInstanceProperties.TryGetValue<DNSZoneTypes>(Constants.ZoneType),
                        IsAutoCreated = f.CimInstanceProperties.TryGetValue<bool>(Constants.IsAutoCreated),
                        IsDsIntegrated = f.CimInstanceProperties.TryGetValue<bool>(Constants.IsDsIntegrated),
                        IsReverseLookupZone = f.CimInstanceProperties.TryGetValue<bool>(Constants.IsReverseLookupZone),
                        IsSigned = f.CimInstanceProperties.TryGetValue<bool>(Constants.IsSigned)
                    }).ToArray()
                };

                return Result<AssetManagementDNSServerDTO>.AsSuccess(serverDns);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                // Unlike its sibling steps, this one lets the exception propagate to ScanDnsServer
                // after logging it.
                throw;
            }
        }

        /// <summary>
        /// Returns one DTO per output object that has a populated query-answered instance. The
        /// array is sized to the full output count, and index advances only for filled entries, so
        /// skipped objects leave null slots at the end. For example, three objects with the middle
        /// one empty give [s0, s2, null].
        /// </summary>
        private Result<AssetManagementDNSStatisticDTO[]> GetDnsServerStatistics(string hostOrIp, string domain, string username, string password)
        {
            try
            {
                var resDnsServerStatistics = GetPowerShellOutput(hostOrIp, domain, username, password, PowershellScripts.DnsServerStatisticsScript());
                if (resDnsServerStatistics.IsError)
                {
                    return Result<AssetManagementDNSStatisticDTO[]>.AsError(resDnsServerStatistics);
                }

                AssetManagementDNSStatisticDTO[] dnsServerStatistics = new AssetManagementDNSStatisticDTO[resDnsServerStatistics.Data.Count];
                int index = 0;
                foreach (var entry in resDnsServerStatistics.Data)
                {
                    AssetManagementDNSStatisticDTO dnsServerStatistic = new AssetManagementDNSStatisticDTO();
                    var propertyCollection = ((CimInstance)entry.BaseObject).CimInstanceProperties;   
                    
                    // First throws if an object has no property with this name; the catch below
                    // turns that into an error Result for the whole statistics step.
                    var queryAnswered = propertyCollection.Where(x => x.Name == Constants.StQueryAnswered).First();
                    // A null property value casts to null, and the check below skips it.
                    CimInstance obj = (CimInstance)queryAnswered.Value;                    
                    if (obj != null && obj.CimInstanceProperties != null && obj.CimInstanceProperties.Count > 0)
                    {
                        // The indexer lookups and Convert.ToInt32 throw if a counter is missing or
                        // exceeds Int32 range; these exceptions land in the catch below.
                        dnsServerStatistic.TCPClientConnections = Convert.ToInt32(obj.CimInstanceProperties[Constants.TCPClientConnections].Value);
                        dnsServerStatistic.TCPQueriesReceived = Convert.ToInt32(obj.CimInstanceProperties[Constants.TCPQueriesReceived].Value);
                        dnsServerStatistic.TCPQueriesSent = Convert.ToInt32(obj.CimInstanceProperties[Constants.TCPQueriesSent].Value);
                        dnsServerStatistic.TCPResponsesSent = Convert.ToInt32(obj.CimInstanceProperties[Constants.TCPResponsesSent].Value);
                        dnsServerStatistic.TCPResponsesReceived = Convert.ToInt32(obj.CimInstanceProperties[Constants.TCPResponsesReceived].Value);
                        dnsServerStatistic.UDPQueriesReceived = Convert.ToInt32(obj.CimInstanceProperties[Constants.UDPQueriesReceived].Value);
                        dnsServerStatistic.UDPQueriesSent = Convert.ToInt32(obj.CimInstanceProperties[Constants.UDPQueriesSent].Value);
                        dnsServerStatistic.UDPResponsesSent = Convert.ToInt32(obj.CimInstanceProperties[Constants.UDPResponsesSent].Value);
                        dnsServerStatistic.UDPResponsesReceived = Convert.ToInt32(obj.CimInstanceProperties[Constants.UDPResponsesReceived].Value);
                        // Despite the variable names, these totals add TCP and UDP counters. For
                        // example, 120 TCP plus 880 UDP queries received gives
                        // TotalQueriesReceived 1000, and responses sent are summed the same way.
                        int tcpRec = Convert.ToInt32(obj.CimInstanceProperties[Constants.TCPQueriesReceived].Value) + Convert.ToInt32(obj.CimInstanceProperties[Constants.UDPQueriesReceived].Value);
                        int tcpSent = Convert.ToInt32(obj.CimInstanceProperties[Constants.TCPResponsesSent].Value) + Convert.ToInt32(obj.CimInstanceProperties[Constants.UDPResponsesSent].Value);
                        dnsServerStatistic.TotalQueriesReceived = tcpRec;
                        dnsServerStatistic.TotalResponsesSent = tcpSent;

                        dnsServerStatistics[index] = dnsServerStatistic;
                        index++;
                    }
                }

                return Result<AssetManagementDNSStatisticDTO[]>.AsSuccess(dnsServerStatistics);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                return Result<AssetManagementDNSStatisticDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Builds the connection inputs, which are every AuthenticationMechanism value, a single
        /// connection URI made by formatting Constants.DnsServerConnectionUri with hostOrIp, and a
        /// single shell URI. It then asks PowershellHelper for a runspace and runs the script once.
        /// Every failure, including helper errors, comes back as an error Result.
        /// </summary>
        private Result<IList<PSObject>> GetPowerShellOutput(string hostOrIp, string domain, string username, string password, string script)
        {
            try
            {
                // Passes every value the enum defines to the helper, which chooses how to use
                // them.
                List<AuthenticationMechanism> pSSessionOption = Enum.GetValues(typeof(AuthenticationMechanism)).Cast<AuthenticationMechanism>().ToList();

                List<Uri> connectionUri = new List<Uri>()
                    {
                        new Uri(string.Format(Constants.DnsServerConnectionUri, hostOrIp))
                    };

                List<string> shellUri = new List<string>()
                {
                    Constants.DnsServerShellUri
                };


                var resRunspace = PowershellHelper.GetWorkingRunspace(domain, username, password, pSSessionOption, connectionUri, shellUri);
                if (resRunspace.IsError)
                {
                    return Result<IList<PSObject>>.AsError(resRunspace);
                }

                // This method owns the runspace it gets back, so the using block disposes it after
                // a single script run.
                using (Runspace runspace = resRunspace.Data)
                {
                    using (PowerShell powershell = PowerShell.Create())
                    {
                        powershell.Runspace = runspace;
                        // ToList materialises the output while the runspace and pipeline are still
                        // open, before both are disposed on leaving the using blocks.
                        powershell.AddScript(script);

                        // invoke execution on the pipeline
                        return Result<IList<PSObject>>.AsSuccess(powershell.Invoke().ToList());                       
                    }
                }                
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                return Result<IList<PSObject>>.FromException(ex);
            }
        }

        /// <summary>
        /// Copies the characters one by one into a new SecureString. An empty password gives an
        /// empty SecureString, while a null password throws at the Length check.
        /// </summary>
        private SecureString GetSecurePassword(string password)
        {
            SecureString secureStringpassword = new SecureString();
            if (password.Length > 0)
            {
                foreach (char c in password.ToCharArray())
                {
                    secureStringpassword.AppendChar(c);
                }
            }

            return secureStringpassword;
        }

        #endregion Methods
    }
}
