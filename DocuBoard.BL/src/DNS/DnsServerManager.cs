/*
 * Collects an inventory of DNS servers over WMI and returns them as DTOs. InventoryDnsServerAsync
 * runs on a pool thread, reporting localized progress and checking the cancellation token between
 * stages. It first opens a connection to the root\MicrosoftDNS namespace, then
 * InventoryDnsServerInternal queries the MicrosoftDNS_Server, MicrosoftDNS_Zone and
 * MicrosoftDNS_Statistic classes. Zones and statistics come back paired with a container name, and
 * that name is matched against each server's name to attach them. Any exception, including
 * cancellation, becomes an error Result instead of a faulted task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.Localization;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.DNS.Contracts;
using DocuBoard.Inventory.Common;
using DocuBoard.Logging;

namespace DocuBoard.BL.DNS
{
    public class DnsServerManager : IDnsServerManager
    {
        /// <summary>
        /// Returns a task that always completes with a Result. The token is checked only between
        /// stages, so a WMI query that has already started runs to its end before cancellation
        /// takes effect.
        /// </summary>
        public Task<Result<IList<AssetManagementDNSServerDTO>>> InventoryDnsServerAsync(string server, string domain, string username, string password, IProgress<string> progress, CancellationToken token)
        {
            return Task.Run<Result<IList<AssetManagementDNSServerDTO>>>(() =>
            {
                try
                {
                    progress.Report(string.Format(BradefenLocalization.Instance.GetLocalizedString("DnsServerPage", "ProgressReportInventoryStart"), (object)server));
                    // A cancelled token throws OperationCanceledException here. The catch block
                    // below logs it and turns it into an error Result like any other failure.
                    token.ThrowIfCancellationRequested();
                    Task<Result<ManagementScope>> managementScopeForWmiNamespaceAsync = this.GetOrCreateManagementScopeForWmiNamespaceAsync(server, domain, username, password, "root\\MicrosoftDNS");
                    // Blocks this pool thread until the connection attempt finishes. The whole
                    // body already runs inside Task.Run, so the caller's thread is not held.
                    managementScopeForWmiNamespaceAsync.Wait();
                    if (managementScopeForWmiNamespaceAsync.Result.IsError)
                        return Result<IList<AssetManagementDNSServerDTO>>.AsError((Result)managementScopeForWmiNamespaceAsync.Result);
                    ManagementScope managementScope = managementScopeForWmiNamespaceAsync.Result.Data;
                    token.ThrowIfCancellationRequested();
                    progress.Report(string.Format(BradefenLocalization.Instance.GetLocalizedString("DnsServerPage", "ProgressReportGetDnsServers"), (object)server));
                    // Pauses for one second between the two progress messages, then checks for
                    // cancellation again before the real queries start.
                    Thread.Sleep(TimeSpan.FromSeconds(1.0));
                    token.ThrowIfCancellationRequested();
                    progress.Report(string.Format(BradefenLocalization.Instance.GetLocalizedString("DnsServerPage", "ProgressReportGetZonesAndStats"), (object)server));
                    IList<AssetManagementDNSServerDTO> list = this.InventoryDnsServerInternal(managementScope, progress, token);
                    progress.Report(string.Format(BradefenLocalization.Instance.GetLocalizedString("DnsServerPage", "ProcessCompletedForServer"), server));
                    return Result<IList<AssetManagementDNSServerDTO>>.AsSuccess(list);
                }
                catch (Exception ex)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error((object)("Unable to run DnsServerRead for server " + server), ex);
                    return Result<IList<AssetManagementDNSServerDTO>>.FromException(ex);
                }
            });
        }

        /// <summary>
        /// Builds a ManagementScope for the given namespace on the server and connects it.
        /// Connection failures come back as an error Result, not as an exception.
        /// </summary>
        private async Task<Result<ManagementScope>> GetOrCreateManagementScopeForWmiNamespaceAsync(
          string server,
          string domain,
          string username,
          string password,
          string wmiNamespace)
        {
            try
            {
                ManagementScope managementScope;
                // For the local machine the scope carries no ConnectionOptions, because WMI
                // refuses user credentials on local connections. The domain, username and password
                // are then ignored.
                if (await Utility.IsLocalMachineAsync(server).ConfigureAwait(false))
                {
                    managementScope = new ManagementScope("\\\\" + server + "\\" + wmiNamespace);
                }
                else
                {
                    ConnectionOptions options = new ConnectionOptions()
                    {
                        Username = domain + "\\" + username,
                        Password = password,
                        Impersonation = ImpersonationLevel.Impersonate,
                        Authentication = AuthenticationLevel.Default,
                        EnablePrivileges = true
                    };
                    managementScope = new ManagementScope("\\\\" + server + "\\" + wmiNamespace, options);
                }
                // Connect throws if the host cannot be reached or the login is refused. The catch
                // below turns that into a failed Result.
                managementScope.Connect();
                return Result<ManagementScope>.AsSuccess(managementScope);
            }
            catch (Exception ex)
            {
                return Result<ManagementScope>.FromException(ex);
            }
        }

        /// <summary>
        /// Runs the three queries in order: servers, zones, statistics. It then joins zones and
        /// statistics onto the server DTOs it returns. Each query fetches rows for every container
        /// in the namespace, and the join filters them per server.
        /// </summary>
        private IList<AssetManagementDNSServerDTO> InventoryDnsServerInternal(
          ManagementScope scope,
          IProgress<string> progress,
          CancellationToken token)
        {
            // The server count reported next sets how many DTOs every later step fills in.
            IList<AssetManagementDNSServerDTO> dnsServers = this.GetDnsServers(scope);
            progress.Report(string.Format(BradefenLocalization.Instance.GetLocalizedString("DnsServerPage", "ProgressReportGetDnsServersCompleteFormat"), (object)dnsServers.Count));
            token.ThrowIfCancellationRequested();
            Thread.Sleep(TimeSpan.FromSeconds(1.0));
            progress.Report(BradefenLocalization.Instance.GetLocalizedString("DnsServerPage", "ProgressReportGetZones"));
            token.ThrowIfCancellationRequested();
            IList<Tuple<string, AssetManagementDNSZoneDTO>> zones = this.GetZones(scope);
            progress.Report(string.Format(BradefenLocalization.Instance.GetLocalizedString("DnsServerPage", "ProgressReportGetZonesFormat"), (object)zones.Count));
            token.ThrowIfCancellationRequested();
            // A zone goes to a server only when its ContainerName equals the server's Name under
            // ordinal, case-sensitive comparison. For example, zones from container "DNS1" join
            // server "DNS1" but not "dns1". A server with no matching zone gets an empty array,
            // not null.
            foreach (AssetManagementDNSServerDTO dnsServer in (IEnumerable<AssetManagementDNSServerDTO>)dnsServers)
                dnsServer.AssetManagementDNSZones = (IList<AssetManagementDNSZoneDTO>)((IEnumerable<AssetManagementDNSZoneDTO>)((IEnumerable<Tuple<string, AssetManagementDNSZoneDTO>>)zones).Where<Tuple<string, AssetManagementDNSZoneDTO>>((Func<Tuple<string, AssetManagementDNSZoneDTO>, bool>)(f => f.Item1 == dnsServer.ServerName)).Select<Tuple<string, AssetManagementDNSZoneDTO>, AssetManagementDNSZoneDTO>((Func<Tuple<string, AssetManagementDNSZoneDTO>, AssetManagementDNSZoneDTO>)(f => f.Item2))).ToArray<AssetManagementDNSZoneDTO>();
            // GetStatistics makes one entry per container name, so each server's statistics array
            // has at most one element.
            IList<Tuple<string, AssetManagementDNSStatisticDTO>> statistics = this.GetStatistics(scope);
            progress.Report(BradefenLocalization.Instance.GetLocalizedString("DnsServerPage", "ProgressReportGetStatistics"));
            token.ThrowIfCancellationRequested();
            foreach (AssetManagementDNSServerDTO dnsServer in (IEnumerable<AssetManagementDNSServerDTO>)dnsServers)
                dnsServer.AssetManagementDNSStatistics = (IList<AssetManagementDNSStatisticDTO>)((IEnumerable<AssetManagementDNSStatisticDTO>)((IEnumerable<Tuple<string, AssetManagementDNSStatisticDTO>>)statistics).Where<Tuple<string, AssetManagementDNSStatisticDTO>>((Func<Tuple<string, AssetManagementDNSStatisticDTO>, bool>)(f => f.Item1 == dnsServer.ServerName)).Select<Tuple<string, AssetManagementDNSStatisticDTO>, AssetManagementDNSStatisticDTO>((Func<Tuple<string, AssetManagementDNSStatisticDTO>, AssetManagementDNSStatisticDTO>)(f => f.Item2))).ToArray<AssetManagementDNSStatisticDTO>();
            return dnsServers;
        }

        /// <summary>
        /// Maps each MicrosoftDNS_Server instance to a DTO holding the name, one address and a
        /// single settings entry.
        /// </summary>
        private IList<AssetManagementDNSServerDTO> GetDnsServers(
          ManagementScope scope)
        {
            return (IList<AssetManagementDNSServerDTO>)((System.Collections.IEnumerable)new ManagementClass(scope, new ManagementPath("MicrosoftDNS_Server"), (ObjectGetOptions)null).GetInstances()).Cast<ManagementObject>().Select<ManagementObject, AssetManagementDNSServerDTO>((Func<ManagementObject, AssetManagementDNSServerDTO>)(f => new AssetManagementDNSServerDTO()
            {
                ServerName = f.TryGetValue<string>("Name"),
                IPAddress = string.Join(";", ((IEnumerable<string>)(f.TryGetValue<string[]>("ListenAddresses") ?? new string[0])).FirstOrDefault<string>((Func<string, bool>)(d => IPAddress.Parse(d).AddressFamily == AddressFamily.InterNetwork))),
                AssetManagementDNSServerSettings = (IList<AssetManagementDNSServerSettingDTO>)new AssetManagementDNSServerSettingDTO[1]
                {
          new AssetManagementDNSServerSettingDTO()
          {
            // Wraps the WMI booleans as nullable values. EnableIPv6 and VersionNumber are
            // deliberately left null because nothing here reads them.
            BindSecondaries = new bool?(f.TryGetValue<bool>("EnableBindSecondaries")),
            BootMethod = f.TryGetValue<int>("BootMethod"),
            EnableIPv6 = new bool?(),
            LocalNetPriority = new bool?(f.TryGetValue<bool>("LocalNetPriority")),
            RoundRobin = new bool?(f.TryGetValue<bool>("RoundRobin")),
            StrictFileParsing = new bool?(f.TryGetValue<bool>("StrictFileParsing")),
            VersionNumber = (string) null
          }
                }
            })).ToList<AssetManagementDNSServerDTO>();
        }

        /// <summary>
        /// Reads every MicrosoftDNS_Zone instance and pairs its ContainerName with the zone DTO.
        /// The name is used later to attach the zone to its server.
        /// </summary>
        private IList<Tuple<string, AssetManagementDNSZoneDTO>> GetZones(
          ManagementScope scope)
        {
            return (IList<Tuple<string, AssetManagementDNSZoneDTO>>)((System.Collections.IEnumerable)new ManagementClass(scope, new ManagementPath("MicrosoftDNS_Zone"), (ObjectGetOptions)null).GetInstances()).Cast<ManagementObject>().Select(f => new
            {
                ServerName = f.TryGetValue<string>("ContainerName"),
                Zone = new AssetManagementDNSZoneDTO()
                {
                    IsAutoCreated = new bool?(f.TryGetValue<bool>("Auto")),
                    IsDsIntegrated = new bool?(f.TryGetValue<bool>("DsIntegrated")),
                    IsReverseLookupZone = new bool?(f.TryGetValue<bool>("Reverse")),
                    IsSigned = new bool?(),
                    ZoneName = f.TryGetValue<string>("Name"),
                    ZoneType = f.TryGetValue<DNSZoneTypes>("ZoneType")
                }
            }).Select(f => Tuple.Create<string, AssetManagementDNSZoneDTO>(f.ServerName, f.Zone)).ToList<Tuple<string, AssetManagementDNSZoneDTO>>();
        }

        /// <summary>
        /// Reads every MicrosoftDNS_Statistic row and groups the rows by ContainerName. Each group
        /// is folded into one DTO by picking fixed statistic names out of it.
        /// </summary>
        private IList<Tuple<string, AssetManagementDNSStatisticDTO>> GetStatistics(
          ManagementScope scope)
        {
            return ((System.Collections.IEnumerable)new ManagementClass(scope, new ManagementPath("MicrosoftDNS_Statistic"), (ObjectGetOptions)null).GetInstances()).Cast<ManagementObject>().Select(f => new
            {
                DnsServerName = f.TryGetValue<string>("ContainerName"),
                Context = f.TryGetValue<string>("Context"),
                Name = f.TryGetValue<string>("Name"),
                Origin = f.TryGetValue<string>("Origin"),
                Value = f.TryGetValue<int?>("Value")
            }).GroupBy(f => f.DnsServerName).Select(f =>
            {
                // Returns the Value of the first row in the group whose Name matches, ignoring
                // case, and null if no row matches. For example, a group holding
                // ("TotalQueriesReceived", 120) gives 120 for that field and null for a name that
                // is absent. The rows are viewed through dynamic because the grouped elements are
                // an anonymous type.
                Func<IEnumerable<dynamic>, string, int?> func = (Func<IEnumerable<dynamic>, string, int?>)((grouping, statisticName) => grouping.Where<dynamic>((Func<dynamic, bool>)(a => string.Equals(a.Name, statisticName, StringComparison.InvariantCultureIgnoreCase))).Select<dynamic, int?>((Func<dynamic, int?>)(a => (int?)a.Value)).FirstOrDefault<int?>());
                // The group key, the container name, is paired with the DTO so
                // InventoryDnsServerInternal can match it to a server name.
                return Tuple.Create<string, AssetManagementDNSStatisticDTO>(f.Key, new AssetManagementDNSStatisticDTO()
                {
                    TCPClientConnections = func((IEnumerable<dynamic>)f, "TCPClientConnections"),
                    TCPQueriesReceived = func((IEnumerable<dynamic>)f, "TCPQueriesReceived"),
                    TCPQueriesSent = func((IEnumerable<dynamic>)f, "TCPQueriesSent"),
                    TCPResponsesReceived = func((IEnumerable<dynamic>)f, "TCPResponsesReceived"),
                    TCPResponsesSent = func((IEnumerable<dynamic>)f, "TCPResponsesSent"),
                    TotalQueriesReceived = func((IEnumerable<dynamic>)f, "TotalQueriesReceived"),
                    TotalResponsesSent = func((IEnumerable<dynamic>)f, "TotalResponsesSent"),
                    UDPQueriesReceived = func((IEnumerable<dynamic>)f, "UDPQueriesReceived"),
                    UDPQueriesSent = func((IEnumerable<dynamic>)f, "UDPQueriesSent"),
                    UDPResponsesReceived = func((IEnumerable<dynamic>)f, "UDPResponsesReceived"),
                    UDPResponsesSent = func((IEnumerable<dynamic>)f, "UDPResponsesSent")
                });
            }).ToList<Tuple<string, AssetManagementDNSStatisticDTO>>();
        }
    }
}
