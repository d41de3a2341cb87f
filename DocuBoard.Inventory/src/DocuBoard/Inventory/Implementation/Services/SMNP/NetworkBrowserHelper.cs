/*
 * Scans a range of IPv4 addresses over SNMP and collects the detail results of devices that
 * answer. The range is validated, expanded by IPRangeEnumerableImpersonator and filtered against
 * excluded addresses. Each remaining address is then queried in parallel through
 * ProcessDeviceBySnmp, which creates its own SNMP object for each call. Successful results go into
 * a concurrent bag, while two shared counters track finished and timed-out devices for German
 * progress messages. A single-address entry point and a range-listing helper reuse the same
 * validation and exclusion steps.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.Inventory.Implementation.Services.SMNP
{
    public class NetworkBrowserHelper
    {
        private readonly IInventoryLogger _logger;

        public NetworkBrowserHelper(IInventoryLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Throws when either bound is not a valid IPv4 address, and returns null if cancellation
        /// is already requested before scanning starts. Otherwise it returns only the devices whose
        /// SNMP query reported success. Devices that time out, or that are skipped after
        /// cancellation, are left out of the result.
        /// </summary>
        public async Task<List<AssetManagementSNMPDetailDTO>> GetActiveNetworkDevicesInSpecifiedRangeSnmpAsync(
            IProgress<string> progress,
            CancellationToken token,
            string startIp,
            string endIp,
            string domain = "",
            string username = "",
            string password = "",
            string communityString = "public",
            List<string> excludedIps = null)
        {
            if (!IsValidIPv4Address(startIp))
            {
                throw new Exception($"Not a valid ip address: {startIp}");
            }

            if (!IsValidIPv4Address(endIp))
            {
                throw new Exception($"Not a valid ip address: {endIp}");
            }

            var ipRangeEnumerable = new IPRangeEnumerableImpersonator(IPAddress.Parse(startIp), IPAddress.Parse(endIp));
            // An excluded entry that cannot be parsed becomes a null element instead of throwing.
            var parsedExcludedIPs = excludedIps.EmptyIfNull().Select(TryParseIPAddress).ToList();


            // The filter is lazy, so each Count() call below enumerates the range again and checks
            // every address against the exclusion list again.
            var actualIpListWithoutExcludedIPs =
                ipRangeEnumerable.Where(f => !parsedExcludedIPs.Contains(f));

            var result = new ConcurrentBag<AssetManagementSNMPDetailDTO>();
            int counter = 0;
            int devicesInTimeoutcounter = 0;

            if (token.IsCancellationRequested)
            {
                return null;
            }

            // Reports the starting state with zero loaded devices. The timeout suffix only appears
            // once at least one device has timed out.
            progress.Report(
                $"{counter} {(counter == 1 ? "Gerät" : "Geräte")} von {actualIpListWithoutExcludedIPs.Count()} geladen{(devicesInTimeoutcounter > 0 ? $" ({devicesInTimeoutcounter} Geräte im Timeout)" : "")}");

            var devItemProgress = progress;

            if (actualIpListWithoutExcludedIPs.Count() > 1)
            {
                devItemProgress = new Progress<string>();
            }

            await Task.Run(() =>
            {
                // Each address runs on a worker thread. The cancellation check skips addresses
                // that have not started yet, but it does not stop queries that are already
                // running.
                Parallel.ForEach(actualIpListWithoutExcludedIPs, address =>
                {
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }

                    var ipAddressInfo = new IPAddressInfoImpersonator(address.ToString(), domain, username, password, communityString);
                    var task = Task.Run(() =>
                    {
                        return ProcessDeviceBySnmp(ipAddressInfo);
                    });

                    // Each device gets its own ten-minute timer. WaitAny returns as soon as the
                    // SNMP task finishes, the timer fires, or the caller cancels.
                    var timeoutToken = new CancellationTokenSource(TimeSpan.FromMinutes(10)).Token;
                    Task.WaitAny(task, timeoutToken.AsTask(), token.AsTask());

                    // A device that timed out only raises the timeout counter and is never added
                    // to the loaded count. Its SNMP task is not awaited any further.
                    if (timeoutToken.IsCancellationRequested)
                    {
                        Interlocked.Increment(ref devicesInTimeoutcounter);
                        progress.Report(
                            $"{counter} {(counter == 1 ? "Gerät" : "Geräte")} von {actualIpListWithoutExcludedIPs.Count()} geladen{(devicesInTimeoutcounter > 0 ? $" ({devicesInTimeoutcounter} Geräte im Timeout)" : "")}");
                        _logger.Info($"Device {address} has Timeout reached");
                        return;
                    }

                    // Returning here on caller cancellation avoids reading task.Result, which
                    // would block until the unfinished SNMP task completes.
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }

                    // The task has completed by this point. Failed results are counted as loaded
                    // but are not stored.
                    if (task.Result.IsSuccess)
                    {
                        result.Add(task.Result.Data);
                    }

                    // Interlocked keeps the loaded count correct while several workers finish at
                    // the same time.
                    Interlocked.Increment(ref counter);

                    progress.Report(
                        $"{counter} {(counter == 1 ? "Gerät" : "Geräte")} von {actualIpListWithoutExcludedIPs.Count()} geladen{(devicesInTimeoutcounter > 0 ? $" ({devicesInTimeoutcounter} Geräte im Timeout)" : "")}");
                });
            });

            return result.ToList();
        }

        /// <summary>
        /// Runs synchronously and never contacts a device. It applies the same validation and
        /// exclusion as the scan and returns the remaining addresses as a materialized list.
        /// </summary>
        public List<IPAddress> GetIpAdddressesFromSpecifiedRangeSnmpAsync(
            string startIp,
            string endIp,
            List<string> excludedIps = null)
        {
            if (!IsValidIPv4Address(startIp) || !IsValidIPv4Address(endIp))
            {
                throw new Exception("Not a valid ip address.");
            }

            var ipRangeEnumerable = new IPRangeEnumerableImpersonator(IPAddress.Parse(startIp), IPAddress.Parse(endIp));
            var parsedExcludedIPs = excludedIps.EmptyIfNull().Select(TryParseIPAddress).ToList();

            var actualIpListWithoutExcludedIPs =
                ipRangeEnumerable.Where(f => !parsedExcludedIPs.Contains(f)).ToList();
            return actualIpListWithoutExcludedIPs;
        }

        /// <summary>
        /// Queries a single address. Any exception is returned as a failed Result instead of being
        /// thrown.
        /// </summary>
        public async Task<Result<AssetManagementSNMPDetailDTO>> InventorySnmpDeviceByIp(
            IPAddress ipToInventory, string domain = "", string username = "", string password = "", string communityString = "public")
        {
            try
            {
                var ipAddressInfo = new IPAddressInfoImpersonator(ipToInventory.ToString(), domain, username, password, communityString);
                var result = await ProcessDeviceBySnmp(ipAddressInfo);
                return result;
            }
            catch (Exception e)
            {
                return Result<AssetManagementSNMPDetailDTO>.FromException(e);
            }
        }


        /// <summary>
        /// The four-part split check is needed because IPAddress.TryParse alone also accepts short
        /// forms such as "10.1". The family check rejects IPv6. Null, empty or whitespace input
        /// fails and is logged at debug level.
        /// </summary>
        private bool IsValidIPv4Address(string ip)
        {
            _logger.Info($"Validating ip address {ip}");
            if (!string.IsNullOrWhiteSpace(ip))
            {
                var ipArr = ip.Split('.');
                if (ipArr.Length == 4)
                {
                    if (IPAddress.TryParse(ip, out var ipAddress) &&
                        ipAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return true;
                    }
                }
            }

            _logger.Debug($"Provided IP Address {ip} could not be validated.");
            return false;
        }

        private IPAddress TryParseIPAddress(string ip)
        {
            // The return value of TryParse is ignored, so an unparseable string yields the out
            // parameter's default of null.
            IPAddress.TryParse(ip, out IPAddress r);
            return r;
        }


        /// <summary>
        /// A new SNMP instance is created for each device, so parallel calls never share one.
        /// Exceptions are logged as fatal and wrapped in a failed Result, which means callers
        /// always receive a Result.
        /// </summary>
        internal async Task<Result<AssetManagementSNMPDetailDTO>> ProcessDeviceBySnmp(IPAddressInfoImpersonator ipAddressInfo)
        {
            try
            {
                var result = await Task.Run(() =>
                {
                    var newSnmp = new SNMP(_logger);
                    var retVal = newSnmp.GetDeviceInfoBaseViaSNMP(ipAddressInfo);
                    return retVal;
                });
                return result;
            }
            catch (Exception ex)
            {
                _logger.Fatal($"Unexpected error with ProcessDevice", ex);
                return Result<AssetManagementSNMPDetailDTO>.FromException(ex);
            }
        }
    }
}
