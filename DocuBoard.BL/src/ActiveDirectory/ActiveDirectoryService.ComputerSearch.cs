/*
 * Searches Active Directory for computer objects and turns each into an
 * ActiveDirectoryComputerSearch record with its name, operating system, host name, reachability
 * and IPv4 address, reporting progress as a message plus percentage along the way. The directory
 * query and the per-computer work run on a background task, with per-computer work done in
 * parallel and progress reports sent through the application dispatcher. The caller never gets the
 * result before about five seconds have passed since the call began. A directory COM error is
 * rethrown as ActiveDirectoryServiceException, with a localized message when it means bad
 * credentials.
 */
using DocuBoard.BL.Localization;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.Protocols;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Linq;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.ActiveDirectory.DataObjects;
using log4net;
using System.Management.Automation;

namespace DocuBoard.BL.ActiveDirectory
{
    public partial class ActiveDirectoryService : IActiveDirectoryService
    {
        public async Task<IList<ActiveDirectoryComputerSearch>> GetAllComputersInformationFromActiveDirectoryAsync(IProgress<Tuple<string, int>> progress, ActiveDirectoryComputerSearchCredentials credentials = null)
        {
            progress.Report(new Tuple<string, int>(BradefenLocalization.Instance.GetLocalizedString("activeDirectoryService_SearchStart", "Active Directory search for computers is running"), 0));

            // Start time in milliseconds since 1970, compared after the search to enforce the
            // five-second minimum duration.
            var periodElapsed = DateTime.Now - new DateTime(1970, 1, 1);
            var elapsedMilliseconds = periodElapsed.TotalMilliseconds;

            // The credentials string is parsed as XML, and its UserName and Password elements are
            // read below; with no credentials nothing is parsed.
            var credentialsListS = credentials == null ? null : XElement.Parse(credentials.PowerShellListString);
            var localComputer = new DocuBoard.Common.ServerMonitoring.LocalMachine();

            var searcherTask = Task.Run(() =>
            {
                // Explicit user name and password are passed only when credentials exist and
                // ShowAll is true; otherwise both are null.
                var searcher = new DirectorySearcher
                {
                    SearchRoot = new DirectoryEntry(localComputer.CurrentDomain.Path, credentials != null && credentials.ShowAll ? credentialsListS?.Element("UserName")?.Value : null, credentials != null && credentials.ShowAll ? credentialsListS?.Element("Password")?.Value : null, AuthenticationTypes.Secure),
                    Filter = "(objectClass=computer)"
                };
                progress.Report(new Tuple<string, int>(BradefenLocalization.Instance.GetLocalizedString("activeDirectoryService_SearchAllComputer", "Search all computer"), 10));

                // A failure here, such as rejected credentials, is thrown inside the task and
                // reaches the catch below through the await.
                var results = searcher.FindAll();
                progress.Report(new Tuple<string, int>(BradefenLocalization.Instance.GetLocalizedString("activeDirectoryService_FindAllComputer", "Found all computer"), 20));
                
                var currentCount = 0;
                var totalCount = results.Count;

                // PLINQ processes results in no fixed order, so the OrderBy on HostName gives the
                // list a stable order before ToList.
                var computers = results.Cast<SearchResult>().AsParallel().Select(result =>
                {
                    currentCount++;
                    var entry = result.GetDirectoryEntry();
                    var ret = new ActiveDirectoryComputerSearch { DisplayName = Convert.ToString(entry.Properties[ActiveDirectoryAttributes.CommonName].Value) };
                    if (entry.Properties[ActiveDirectoryAttributes.OperatingSystem]?.Value != null)
                        ret.OperatingSystem = Convert.ToString(entry.Properties[ActiveDirectoryAttributes.OperatingSystem].Value);
                    var hostName = Convert.ToString(entry.Properties[ActiveDirectoryAttributes.DNSHostName].Value);
                    ret.HostName = hostName;

                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // The percentage runs from 30 to 100; with 10 computers, the fifth gives
                        // 30 + 70 / 10 * 5 = 65.
                        progress.Report(new Tuple<string, int>(string.Format(BradefenLocalization.Instance.GetLocalizedString("activeDirectoryService_SearchComputer", "Search for computer"), currentCount, totalCount), 30 + (int)((double)70 / totalCount * currentCount)));
                    });

                    // Ping the DNS host name first and retry with the common name only when that
                    // ping reports failure; a null ping result skips the retry and marks the
                    // computer unavailable.
                    var pingRes = localComputer.Ping(hostName);
                    if (pingRes?.Item1 == false)
                        pingRes = localComputer.Ping(ret.DisplayName);
                    if (pingRes?.Item1 == true)
                    {

                        IPHostEntry address = null;
                        var fail = false;
                        try
                        {
                            // DNS lookup follows the same order as the ping, host name then common
                            // name, and sets fail if both throw.
                            address = Dns.GetHostEntry(hostName);
                        }
                        catch
                        {
                            try
                            {
                                address = Dns.GetHostEntry(ret.DisplayName);
                            }
                            catch
                            {
                                fail = true;
                            }
                        }

                        if (address == null || fail)
                        {
                            // Without a DNS answer, the address carried in the ping result is used
                            // instead.
                            ret.IpAddress = pingRes.Item2?.ToString();
                        }
                        else
                        {
                            // Each IPv4 address overwrites the previous one, so the last in the
                            // list wins; with none, IpAddress stays unset.
                            foreach (var item in address.AddressList)
                            {
                                // Both enum names are InterNetwork, so this string match selects
                                // IPv4 addresses.
                                if (item.AddressFamily.ToString() == ProtocolFamily.InterNetwork.ToString())
                                {
                                    ret.IpAddress = item.ToString();
                                }
                            }
                        }
                    }
                    ret.IsAvailable = (pingRes?.Item1 == true);

                    return ret;
                }).OrderBy(x => x.HostName).ToList();

                return computers;
            });
            try
            {
                var searcherResult = await searcherTask;

                // If the search finished after, say, 1200 ms, the method waits the remaining 3800
                // ms.
                var timePassedMs = Math.Abs((DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds - elapsedMilliseconds);
                if (timePassedMs < 5000) await Task.Delay((int)(5000 - timePassedMs));
                GC.Collect();

                progress.Report(new Tuple<string, int>(BradefenLocalization.Instance.GetLocalizedString("activeDirectoryService_SearchEnd", "Active directory search for computers finished"), 100));

                return searcherResult;
            }
            catch (DirectoryServicesCOMException ex)
            {
                const string invalidcredentials = "The supplied credential is invalid.";

                var message = string.Empty;

                // The invalid-credentials case is recognized only by this exact message text; any
                // other COM error is rethrown with an empty message.
                if (ex.Message == invalidcredentials)
                {
                    SLog.Debug("Invalid credentials for Active Directory.");
                    message = BradefenLocalization.Instance.GetLocalizedString("activeDirectoryService_InvalidCredentials", "Invaild credentials");
                }

                throw new ActiveDirectoryServiceException(message, ex);
            }
        }

        public async Task<IList<ActiveDirectoryComputerSearch>> IsDomainConnectedAndSearchForComputersAsync(IProgress<Tuple<string, int>> progress, ActiveDirectoryComputerSearchCredentials credentials = null)
        {
            // Delegates straight to the search and returns its list unchanged, passing the same
            // progress sink and credentials.
            var computers = await GetAllComputersInformationFromActiveDirectoryAsync(progress, credentials);

            return computers;
        }
    }
}
