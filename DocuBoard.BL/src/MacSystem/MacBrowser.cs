/*
 * Scans an IPv4 range to find which machines answer and which of those are Mac hosts, and collects
 * asset details from a single Mac. CheckMachineOS stores the credentials in the username and
 * password properties and then probes every address in parallel through IsMacSystem. IsMacSystem
 * pings first and only then opens an SSH session and runs uname -a. During that login,
 * HandleKeyEvent answers keyboard-interactive prompts with the stored password, so the properties
 * must be set before any probe starts. GetMacMachineDetailAsync works on its own: it passes one
 * machine's credentials to MacOXHelper and reports progress through the wizard task result.
 */
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.MacSystem;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using Renci.SshNet;
using Renci.SshNet.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.MacSystem
{
    public class MacBrowser : IMacBrowser
    {
        /// <summary>
        /// Written by CheckMachineOS and read by IsMacSystem and HandleKeyEvent on the parallel
        /// worker threads, so a second scan started on the same instance replaces the credentials
        /// for probes still running.
        /// </summary>
        public string password { get; set; }
        public string username { get; set; }

        /// <summary>
        /// Check Ping
        /// </summary>
        /// <param name="mac"></param>
        /// <returns></returns>
        private bool Ping(string mac)
        {
            // The inner catch turns any Send failure into false. Only failures outside it, such as
            // in logging or in creating or disposing the Ping, reach the outer catch and are
            // rethrown.
            bool pingable = false;
            try
            {
                DocuBoardLogging.DocuBoardBllLogger.Info("MacBrowser ping mac address " + mac);
                using (Ping pinger = new Ping())
                {
                    try
                    {
                        // Sends one echo request with the default timeout. The string is resolved
                        // as a host name or address.
                        PingReply reply = pinger.Send(mac);
                        if (reply != null && reply.Status == IPStatus.Success)
                        {
                            pingable = true;
                        }
                        else
                        {
                            pingable = false;
                        }
                    }
                    catch (Exception)
                    {
                        pingable = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal("Mac Ping failed ::" + mac, ex);
                throw;
            }
            return pingable;
        }

        /// <summary>
        ///  Check a given string is a valid IPv4 Address
        /// </summary>
        /// <param name="ip"></param>
        /// <returns>A boolean which indicates if the address is valid or not   </returns>
        private bool IsValidIPv4Address(string ip)
        {
            bool valid = false;
            try
            {
                DocuBoardLogging.DocuBoardBllLogger.Info("method IsValidIPv4Address called for ::" + ip);
                if (!string.IsNullOrWhiteSpace(ip))
                {
                    string[] splitValues = ip.Split('.');
                    IPAddress address;
                    if ((splitValues.Length == 4) && (IPAddress.TryParse(ip, out address)) &&
                        (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
                    {
                        valid = true;
                    }
                }
                if (!valid)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Debug(
                        string.Format("IsValidIPv4Address check validity of IP address failed due invalid IP address '{0}'",
                            ip));
                }
            }
            catch
            {
                DocuBoardLogging.DocuBoardBllLogger.Debug(string.Format(
                    "IsValidIPv4Address check validity of IP address failed due invalid IP address '{0}'",
                    ip));
            }

            return valid;
        }

        /// <summary>
        /// Checks is Machine Mac System
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private MachineOsStatus IsMacSystem(string ipAddress)
        {
            // An address that fails the ping gets IsOnline false and IsMac null. An SSH or command
            // failure gets IsMac null, with IsOnline left as constructed.
            MachineOsStatus status = new MachineOsStatus();
            try
            {
                if (Ping(ipAddress))
                {
                    // Both password and keyboard-interactive authentication are offered, so hosts
                    // that only allow the interactive method can still be logged in through
                    // HandleKeyEvent.
                    PasswordAuthenticationMethod passwordAuth = new PasswordAuthenticationMethod(username, password);
                    KeyboardInteractiveAuthenticationMethod keybAuth = new KeyboardInteractiveAuthenticationMethod(username);
                    keybAuth.AuthenticationPrompt += HandleKeyEvent;
                    ConnectionInfo sshConnectionInfo = new ConnectionInfo(ipAddress, username, passwordAuth, keybAuth);
                    using (SshClient client = new SshClient(sshConnectionInfo))
                    {
                        status.IpAddress = ipAddress;
                        client.Connect();
                        var commandData = client.CreateCommand("uname -a");
                        // BeginExecute followed at once by EndExecute blocks this worker thread
                        // until uname finishes.
                        IAsyncResult ar = commandData.BeginExecute();
                        commandData.EndExecute(ar);
                        if (!string.IsNullOrEmpty(commandData.Result))
                        {
                            // The outer check already ensured a non-empty result, so response is
                            // always "Darwin" or "Linux". For example, output starting "Darwin
                            // host 23.1.0" sets IsMac true, and any other text sets IsMac false.
                            string response = !string.IsNullOrEmpty(commandData.Result)
                                ? commandData.Result.Contains("Darwin")
                                    ? "Darwin"
                                    : "Linux"
                                : "";

                            if (!string.IsNullOrWhiteSpace(response))
                            {
                                status.IsMac = response == "Darwin";
                                status.IsOnline = true;
                            }
                        }
                    }
                }
                else
                {
                    status.IpAddress = ipAddress;
                    status.IsOnline = false;
                    status.IsMac = null;
                }
            }
            catch (Exception ex)
            {
                status.IpAddress = ipAddress;
                status.IsMac = null;
                DocuBoardLogging.DocuBoardBllLogger.Error(String.Format("Failed Ip address ::{0}, Error ::{1}", ipAddress, ex.Message), ex);
            }

            return status;
        }

        /// <summary>
        /// Handles the keyboard Authentication
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleKeyEvent(object sender, AuthenticationPromptEventArgs e)
        {
            // Only prompts whose text contains "Password:", in any letter case, receive the
            // password. All other prompts are left without a response.
            foreach (AuthenticationPrompt prompt in e.Prompts)
            {
                if (prompt.Request.IndexOf("Password:", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    prompt.Response = password;
                }
            }
        }

        /// <summary>
        /// Check Mac Os for the IP range provided
        /// </summary>
        /// <param name="startIp"></param>
        /// <param name="endIp"></param>
        /// <returns></returns>
        public async Task<IList<MachineOsStatus>> CheckMachineOS(string startIp, string endIp, string username, string password)
        {
            IList<MachineOsStatus> machineList = new List<MachineOsStatus>();
            // The parameters have the same names as the properties, so the this qualifier is
            // needed to store them.
            this.password = password;
            this.username = username;

            // IPAddress.Parse throws a FormatException for text that is not an address, and that
            // exception propagates to the caller.
            IPRangeEnumerable ipRange = new IPRangeEnumerable(IPAddress.Parse(startIp), IPAddress.Parse(endIp));
            if (ipRange != null && ipRange.Count() > 0)
            {
                // Task.Run keeps the blocking Parallel.ForEach off the caller's thread while the
                // caller awaits it.
                var parallelResult = await Task.Run(() =>
                    {
                        return Parallel.ForEach(ipRange, x =>
                        {
                            MachineOsStatus machineStatus = IsMacSystem(x.ToString());
                            // Results arrive from several threads at once, so each Add is done
                            // under a lock on the shared list.
                            lock (machineList)
                            {
                                machineList.Add(machineStatus);
                            }
                        });
                    });
            }
            return machineList.OrderBy(x => x.IpAddress).ToList();
        }

        /// <summary>
        /// Gets a Mac Machine instance, connects to it and collects all the needed information
        /// </summary>
        /// <param name="deviceResult"></param>
        /// <param name="deviceCredentials"></param>
        /// <param name="token"></param> 
        /// <returns></returns>
        public async Task<Result<global::Bradefen.Data.WebServices.Monitoring.AssetManagementWMIInformationDTO>> GetMacMachineDetailAsync(IVariableWizardTaskResult deviceResult, ExternalSystemMachine deviceCredentials, CancellationToken token)
        {
            var macMachineReport = await Task.Run(async () =>
            {
                // Cancellation is checked only before and after the 500 ms delay and is then
                // passed on to GetMacMachineDetails. A cancelled run returns a null result rather
                // than throwing.
                if (token.IsCancellationRequested)
                {
                    return null;
                }

                deviceResult.UpdateWorkingMessage(Localization.Core.Resources.Strings.Key_51 + deviceCredentials.IpAddressOrHostname);

                MacOXHelper macOxHelper = new MacOXHelper(deviceCredentials.IpAddressOrHostname,
                    deviceCredentials.UserName,
                    deviceCredentials.Password);

                await Task.Delay(500);

                if (token.IsCancellationRequested)
                {
                    return null;
                }

                deviceResult.UpdateWorkingMessage(Localization.Core.Resources.Strings.Key_52 + deviceCredentials.IpAddressOrHostname);

                var assetMngtInforesult = await macOxHelper.GetMacMachineDetails(token);

                deviceResult.UpdateWorkingMessage(deviceCredentials.IpAddressOrHostname + Localization.Core.Resources.Strings.Key_53);

                return assetMngtInforesult;
            });
            return macMachineReport;
        }
    }
}
