using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.EvteTo.Contracts;
using DocuBoard.Logging;
using Newtonsoft.Json.Linq;

namespace DocuBoard.BL.EvteTo
{
    /// <summary>
    /// Talks to an EvteTo management server over its REST interface (/rest): a session with the
    /// login, then its hosts and the virtual machines of each host.
    /// </summary>
    public class VMWareService : IVMWareService
    {
        private const string SessionHeader = "vmware-api-session-id";

        public Task<IList<string>> SearchEvteToServersThroughIpRangeAsync(string ipFrom, string ipTo, IProgress<Tuple<string, int>> progress, CancellationToken token)
        {
            return Task.Run<IList<string>>(async () =>
            {
                var range = new RangeFinder().GetIPRange(IPAddress.Parse(ipFrom), IPAddress.Parse(ipTo)).ToList();
                var found = new List<string>();
                for (int i = 0; i < range.Count && !token.IsCancellationRequested; i++)
                {
                    progress?.Report(Tuple.Create(range[i], (i + 1) * 100 / range.Count));
                    if (await AnswersOnHttps(range[i]) && await IsManagementServer(range[i], token))
                    {
                        found.Add(range[i]);
                    }
                }
                return found;
            }, token);
        }

        public async Task<bool> TestConnection(string ipAddress, string username, string password, IProgress<Tuple<string, int>> progress, CancellationToken token)
        {
            progress?.Report(Tuple.Create(ipAddress, 0));
            using (var client = await Login(ipAddress, username, password, token))
            {
                progress?.Report(Tuple.Create(ipAddress, 100));
                return client != null;
            }
        }

        /// <summary>
        /// The host named <paramref name="ipAddress"/>, else the first host the server manages; null when it manages none.
        /// </summary>
        public async Task<AssetManagementVMHostDTO> GetVMMachineDetailsAsync(string ipAddress, string username, string password, IProgress<string> progress, CancellationToken token)
        {
            var hosts = await GetVMMachineDetailsByVCenterAsync(ipAddress, username, password, progress, token);
            if (hosts.IsError)
            {
                throw new InvalidOperationException(hosts.Message);
            }
            return hosts.Data.FirstOrDefault(h => h.HostName == ipAddress) ?? hosts.Data.FirstOrDefault();
        }

        public async Task<Result<List<AssetManagementVMHostDTO>>> GetVMMachineDetailsByVCenterAsync(string ipAddress, string username, string password, IProgress<string> progress, CancellationToken token)
        {
            try
            {
                progress?.Report(ipAddress);
                using (var client = await Login(ipAddress, username, password, token))
                {
                    if (client == null)
                    {
                        return Result<List<AssetManagementVMHostDTO>>.AsError($"{ipAddress}: login refused.");
                    }
                    var hosts = new List<AssetManagementVMHostDTO>();
                    foreach (var host in await GetValues(client, $"https://{ipAddress}/rest/vcenter/host", token))
                    {
                        progress?.Report((string)host["name"]);
                        var vms = await GetValues(client, $"https://{ipAddress}/rest/vcenter/vm?filter.hosts={Uri.EscapeDataString((string)host["host"])}", token);
                        hosts.Add(new AssetManagementVMHostDTO
                        {
                            HostName = (string)host["name"],
                            AssetManagementVMMachineList = vms.Select(vm => new AssetManagementVMMachineDTO
                            {
                                Identifier = (string)vm["vm"],
                                VMName = (string)vm["name"],
                                AssetManagementVMSnapshotList = new List<AssetManagementVMSnapshotDTO>(),
                                AssetManagementVMHardwareList = new List<AssetManagementVMHardwareDTO>()
                            }).ToList()
                        });
                    }
                    return Result<List<AssetManagementVMHostDTO>>.AsSuccess(hosts);
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                return Result<List<AssetManagementVMHostDTO>>.FromException(ex);
            }
        }

        /// <summary>
        /// A client carrying the session of the login, or null when the server refuses it.
        /// </summary>
        private static async Task<HttpClient> Login(string ipAddress, string username, string password, CancellationToken token)
        {
            var client = new HttpClient();
            var request = new HttpRequestMessage(HttpMethod.Post, $"https://{ipAddress}/rest/com/vmware/cis/session");
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes($"{username}:{password}")));
            try
            {
                var response = await client.SendAsync(request, token);
                if (!response.IsSuccessStatusCode)
                {
                    client.Dispose();
                    return null;
                }
                client.DefaultRequestHeaders.Add(SessionHeader, (string)JObject.Parse(await response.Content.ReadAsStringAsync())["value"]);
                return client;
            }
            catch
            {
                client.Dispose();
                throw;
            }
        }

        private static async Task<IList<JToken>> GetValues(HttpClient client, string url, CancellationToken token)
        {
            var response = await client.GetAsync(url, token);
            response.EnsureSuccessStatusCode();
            return JObject.Parse(await response.Content.ReadAsStringAsync())["value"].ToList();
        }

        private static async Task<bool> AnswersOnHttps(string ip)
        {
            using (var tcp = new TcpClient())
            {
                var connect = tcp.ConnectAsync(ip, 443);
                return await Task.WhenAny(connect, Task.Delay(1000)) == connect && !connect.IsFaulted;
            }
        }

        private static async Task<bool> IsManagementServer(string ip, CancellationToken token)
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                {
                    var response = await client.GetAsync($"https://{ip}/sdk/vimServiceVersions.xml", token);
                    return response.IsSuccessStatusCode && (await response.Content.ReadAsStringAsync()).Contains("urn:vim25");
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Debug(ex.Message, ex);
                return false;
            }
        }
    }
}
