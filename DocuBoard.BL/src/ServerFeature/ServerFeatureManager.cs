using DocuBoard.BL.Localization;
using DocuBoard.BL.SNMP;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.ServerFeature;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Inventory.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.ServerFeature
{
    public class ServerFeatureManager : IServerFeatureManager
    {
        private const string CIMV2 = "CIMV2";

        /// <summary>
        /// Dictionary to store the ManagementScope for each hostname or IP address.
        /// This is used to avoid creating multiple connections to the same host.
        /// </summary>
        private Dictionary<string, ManagementScope> managementDictionary = new Dictionary<string, ManagementScope>();

        /// <summary>
        /// Retrieves asset server features for a given IP addresses.
        /// </summary>
        /// <param name="ipAddresses"></param>
        /// <param name="progress"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<IList<Result<IList<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO>>>>
            GetServerFeaturesAsync(IList<ExternalSystemMachine> ipAddresses, IProgress<string> progress, CancellationToken token)
        {
            var resultList = new List<Result<IList<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO>>>();

            // ToList starts one task per machine at once. Each machine's messages arrive in the
            // order starting, processing, finished, but messages from different machines
            // interleave.
            var tasks = ipAddresses.Select(async ip =>
            {
                // report every machine that will be processed 
                progress.Report(ConstantsBusinessLogic.ProgressMessageStarting + ip.IpAddressOrHostname);

                // Simulate the delay to show the "In Work" message even when the query returns quickly for the first time.
                await Task.Delay(500, token);

                // report that the processing has started and not stopped (working)
                progress.Report(ConstantsBusinessLogic.ProgressMessageProcessing + ip.IpAddressOrHostname);

                // Start the task to get OS features for each IP address
                var result = await GetMachineFeatures(
                    ip.IpAddressOrHostname,
                    ConstantsBusinessLogic.WmiNamespaceForServerFeatures,
                    ip.Domain,
                    ip.UserName,
                    ip.Password,
                    progress,
                    token);

                // report that the processing has finished and stopped (finished)
                progress.Report(ip.IpAddressOrHostname + ConstantsBusinessLogic.ProgressMessageFinished);
                return result;
            }).ToList();

            // wait for all tasks to complete
            await Task.WhenAll(tasks);

            // gather the results
            resultList.AddRange(tasks.Select(t => t.Result));

            // Results keep the order of ipAddresses, since the tasks are read in their original
            // order. Connection and query failures come back as error results. A cancelled
            // Task.Delay throws TaskCanceledException out of WhenAll instead.
            return resultList;
        }

        private async Task<Result<IList<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO>>>
            GetMachineFeatures(string hostnameOrIpAddress,
            string wmiNamespace,
            string domain,
            string userName,
            string password,
            IProgress<string> progress,
            CancellationToken token = default)
        {
            var scopeResult = await GetOrCreateManagementScopeAsync(hostnameOrIpAddress, wmiNamespace, domain, userName, password, progress);
            if (scopeResult.IsError)
            {
                // Carries the ping or connection error over into the feature-list result type.
                return Result<IList<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO>>.AsError(scopeResult);
            }

            // report query the feature ids for the server
            progress.Report(ConstantsBusinessLogic.ProgressMessageQueryingServerFeatures);

            ManagementObjectSearcherHelper<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO> managementObjectSearcher =
                new ManagementObjectSearcherHelper<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO>(
                    scopeResult.Data,
                    ConstantsBusinessLogic.WqlQueryWin10ServerFeatures,
                    ConvertServerFeature);
            try
            {
                var enumerator = managementObjectSearcher.Get(token);

                // Checked after the query so that a cancelled run returns a localized error and
                // never a partial list.
                if (token.IsCancellationRequested)
                {
                    return Result<IList<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO>>.AsError(
                        BradefenLocalization.Instance.GetLocalizedString(ConstantsBusinessLogic.LocalizationIdentifierForQueryCanceled,
                                                                        ConstantsBusinessLogic.LocalizationDefaultValueForQueryCanceled));
                }
                return Result<IList<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO>>.AsSuccess(enumerator);
            }
            catch (Exception ex)
            {
                return Result<IList<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO>>.FromException(ex);
            }
        }

        private static global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO ConvertServerFeature(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                // Items read after cancellation map to null, and the cancellation check in
                // GetMachineFeatures then reports the query as cancelled.
                return null;
            }

            // The parent is read as int? so a missing parent stays null rather than becoming 0.
            var feature = new global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO
            {
                FeatureID = item.TryGetValue<int>(ConstantsBusinessLogic.WmiPropFeatureID),
                FeatureParentID = item.TryGetValue<int?>(ConstantsBusinessLogic.WmiPropFeatureParentID),
                Name = item.TryGetValue<string>(ConstantsBusinessLogic.WmiPropName)
            };
            return feature;
        }

        /// <summary>
        /// Retrieves the ManagementScope for a given hostname or IP address.
        /// If the scope is not already cached, it creates a new one and attempts to connect.
        /// </summary>
        /// <returns>A Result containing the ManagementScope or an error message.</returns>
        private async Task<Result<ManagementScope>> GetOrCreateManagementScopeAsync(
            string ipAddressOrHostname,
            string wmiNamespace,
            string domain,
            string userName,
            string password,
            IProgress<string> progress)
        {
            // Report progress
            progress.Report(ConstantsBusinessLogic.ProgressMessageCheckingConnectionToServer + ipAddressOrHostname);

            // The key joins host and namespace with no separator, e.g. "srv01" and "root\cimv2"
            // give "srv01root\cimv2". Credentials are not part of the key, so a later call with
            // other credentials reuses the cached scope.
            string key = ipAddressOrHostname + wmiNamespace;

            // Check if the ManagementScope is already in the dictionary
            lock (managementDictionary)
            {
                if (managementDictionary.ContainsKey(key))
                {
                    // A cached scope is returned without a new ping or connect. A host that went
                    // offline since then fails only at query time, and GetMachineFeatures turns that
                    // into an error result.
                    return Result<ManagementScope>.AsSuccess(managementDictionary[key]);
                }
            }

            try
            {
                // Check if the machine is reachable
                var pingResult = await GetMachineStatusAsync(ipAddressOrHostname);
                if (pingResult.IsSuccess)
                {
                    bool isLocalHost = await Utility.IsLocalMachineAsync(ipAddressOrHostname);

                    ManagementScope managementScope;

                    // Create the ManagementScope for wmi query
                    if (isLocalHost)
                    {
                        // A local scope is built without ConnectionOptions because WMI rejects
                        // explicit credentials for local connections.
                        managementScope = new ManagementScope($@"\\{ipAddressOrHostname}\{wmiNamespace}");
                    }
                    else
                    {
                        // Create options for credentials
                        ConnectionOptions connectionOptions = new ConnectionOptions
                        {
                            Username = $@"{domain}\{userName}", // if machine is not joined to a domain, use the local machine name as domain domain e.g. PCNAME\username
                            Password = password, // remote machine password (Administrator account of the client for https://learn.microsoft.com/en-us/previous-versions/windows/it-pro/windows-server-2003/cc180315(v=technet.10))
                            Impersonation = ImpersonationLevel.Impersonate,
                            Authentication = AuthenticationLevel.Default,
                            EnablePrivileges = true
                        };

                        // Create an object scope. (Credentials are used as in vbs script via ConnectionOptions)
                        managementScope = new ManagementScope($@"\\{ipAddressOrHostname}\{wmiNamespace}", connectionOptions);
                    }

				    // Establish the connection to the remote machine/VM
                    managementScope.Connect();

                    // Store the ManagementScope in the dictionary
                    lock (managementDictionary)
                    {
                        managementDictionary[key] = managementScope;
                    }

                    // The scope is cached only after Connect succeeds. A failed connect throws
                    // into the catch below and caches nothing, so the next call tries again.
                    return Result<ManagementScope>.AsSuccess(managementScope);
                }

                // An unreachable host gets the ping error and no scope is built. A host that
                // answers WMI but blocks ping is still reported as unreachable.
                return Result<ManagementScope>.AsError(pingResult);
            }
            catch (Exception ex)
            {
                return Result<ManagementScope>.FromException(ex);
            }
        }

        private static async Task<Result> GetMachineStatusAsync(string ipAddress)
        {
            try
            {
                // check if ping is successful
                using (var ping = new Ping())
                {
                    var pingReply = await ping.SendPingAsync(ipAddress);
                    // Any status other than Success, such as TimedOut, counts as unreachable.
                    // Without a timeout argument, SendPingAsync waits up to 5 seconds.
                    if (pingReply.Status == IPStatus.Success)
                    {
                        return Result.AsSuccess();
                    }

                    return Result.AsError(string.Format("The ping request failed (ip: \"{0}\", status: {1}.", ipAddress, pingReply.Status));
                }
            }
            catch (Exception ex)
            {
                // Failures such as a hostname that cannot be resolved become error results, so one
                // bad host does not fail the whole batch.
                return Result.FromException(ex);
            }
        }
    }
}
