/*
 * Probes a range of IPv4 addresses to find out which machines are online Linux hosts, and fetches
 * details from one Linux machine over SSH. CheckMachineOS walks every address in the range in
 * parallel and calls IsSystemLinux for each. IsSystemLinux pings first and, only on a reply, logs
 * in over SSH with the shared Username and Password and runs uname. GetLinuxMachineDetails uses
 * the machine's own credentials, passes the work to LinuxHelper, and reports progress between its
 * steps.
 */
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.LinuxSystem;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using Newtonsoft.Json;
using Renci.SshNet;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.LinuxSystem
{
    public class LinuxBrowser : ILinuxBrowser
    {
        /// <summary>
        /// Username and Password are read by IsSystemLinux for every SSH probe in a range scan, so
        /// they must be set before CheckMachineOS is called.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Check the Ip to find out the Operating system
        /// </summary>
        public async Task<IList<MachineOsStatus>> CheckMachineOS(string startIp, string endIp)
        {
            // Parallel workers all write to this one list, so each Add below is done under a lock
            // on the list itself.
            IList<MachineOsStatus> machineList = new List<MachineOsStatus>();
            // IPAddress.Parse throws on a malformed bound, so a bad input fails the call before
            // any address is probed.
            var ipRange = new IPRangeEnumerable(IPAddress.Parse(startIp), IPAddress.Parse(endIp));
            if (ipRange != null && ipRange.Count() > 0)
            {
                // Task.Run moves the blocking Parallel.ForEach off the caller's thread, and the
                // await completes only after every address has been probed.
                await Task.Run(() => Parallel.ForEach(ipRange, new Action<IPAddress>((x) =>
                {
                    MachineOsStatus status = IsSystemLinux(x.ToString());
                    lock (machineList)
                    {
                        machineList.Add(status);
                    }
                })));
            }
            // Workers finish in arbitrary order, so results are sorted by IpAddress, which
            // IsSystemLinux sets on every path.
            return machineList.OrderBy(x => x.IpAddress).ToList();
        }


        /// <summary>
        /// Uses ssh to retrieve required information from a Linux machine
        /// </summary>
        public async Task<Tuple<Result<global::Bradefen.Data.WebServices.Monitoring.AssetManagementWMIInformationDTO>, string>> GetLinuxMachineDetails(IProgress<string> progress, ExternalSystemMachine ip, CancellationToken token)
        {
            // Cancellation yields null instead of a tuple, so callers must handle a null result.
            if (token.IsCancellationRequested)
                return null;

            progress.Report($"Connecting {ip.IpAddressOrHostname}");
            LinuxHelper linuxHelper = new LinuxHelper(ip.IpAddressOrHostname, ip.UserName, ip.Password, ip.RootUserName, ip.RootPassword);


            //Early exit when task was cancelled
            await Task.Delay(500);
            // The delay above is not given the token, so a cancel during it is only noticed here,
            // after the full 500 ms.
            if (token.IsCancellationRequested)
                return null;

            progress.Report($"Retrieving Data from {ip.IpAddressOrHostname}");
            Result<global::Bradefen.Data.WebServices.Monitoring.AssetManagementWMIInformationDTO> info = await linuxHelper.GetLinuxMachineDetails(token);


            progress.Report($"Finished Linux {ip.IpAddressOrHostname}");

            // The host is paired with its result so each result can be traced back to its machine.
            return new Tuple<Result<global::Bradefen.Data.WebServices.Monitoring.AssetManagementWMIInformationDTO>, string>(info, ip.IpAddressOrHostname);
        }

        /// <summary>
        /// Check if the system is Online to get the Operating system
        /// </summary>
        private bool Ping(string mac)
        {
            bool result = false;
            try
            {
                DocuBoardLogging.DocuBoardBllLogger.Info($"Pinging Ip {mac}");
                using (var ping = new Ping())
                {
                    try
                    {
                        // Any exception from Send, such as an unresolvable host, is swallowed and
                        // counted as offline. The outer catch therefore only sees failures from
                        // logging or from creating or disposing the Ping, and it logs and rethrows
                        // them.
                        PingReply reply = ping.Send(mac);

                        if (reply != null && reply.Status == IPStatus.Success)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    catch
                    {
                        result = false;
                    }
                }
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal($"Error while pinging ip {mac}", e);
                throw;
            }
            return result;

        }

        /// <summary>
        /// Using ssh to get the Linux operating system properties
        /// </summary>
        /// <param name="ipAddress">Ip address</param>
        /// <returns>MachineOsStatus</returns>
        private MachineOsStatus IsSystemLinux(string ipAddress)
        {
            MachineOsStatus machineOsStatus = new MachineOsStatus();
            try
            {
                // Only hosts that answer ICMP get an SSH attempt, so an SSH host that blocks ping
                // is reported offline.
                if (Ping(ipAddress))
                {
                    using (var cmd = new SshClient(ipAddress, Username, Password))
                    {
                        machineOsStatus.IpAddress = ipAddress;
                        // A short timeout limits how long each parallel worker blocks on a host
                        // that has no SSH or never answers.
                        cmd.ConnectionInfo.Timeout = TimeSpan.FromSeconds(2); //Set timeout for ssh connection.
                        cmd.Connect();
                        SshCommand sshUnameCmd = cmd.CreateCommand("uname -a"); //Check linux is present in the system/not
                        // BeginExecute followed at once by EndExecute blocks until uname finishes,
                        // just like a synchronous call.
                        IAsyncResult asyncResult = sshUnameCmd.BeginExecute();
                        sshUnameCmd.EndExecute(asyncResult);
                        if (!string.IsNullOrEmpty(sshUnameCmd.Result))
                        {
                            // The match on "Linux" is case sensitive. For example, output "Linux
                            // box 5.15 x86_64" sets both flags to true, while "Darwin ..." leaves
                            // IsLinux and IsOnline as they were constructed.
                            string outputUname = !string.IsNullOrEmpty(sshUnameCmd.Result) ? (sshUnameCmd.Result.Contains("Linux") ? sshUnameCmd.Result : string.Empty) : string.Empty;
                            if (!string.IsNullOrWhiteSpace(outputUname))
                            {
                                machineOsStatus.IsLinux = true;
                                machineOsStatus.IsOnline = true;
                            }
                        }

                    }
                }
                else
                {
                    // A null IsLinux means the OS is unknown, as opposed to false.
                    machineOsStatus.IpAddress = ipAddress;
                    machineOsStatus.IsOnline = false;
                    machineOsStatus.IsLinux = null;
                }
            }
            catch (Exception e)
            {
                // Authentication failures, timeouts or refused connections end up here. The error
                // is logged and not rethrown, so one bad host does not abort the whole parallel
                // scan, and IsOnline is left untouched.
                machineOsStatus.IpAddress = ipAddress;
                machineOsStatus.IsLinux = null;
                DocuBoardLogging.DocuBoardBllLogger.Error($" Error while connecting to IP {ipAddress}: {e.Message}", e);
            }
            return machineOsStatus;
        }
    }
}
