using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Inventory.Implementation.Software;
using DocuBoard.Inventory.Interfaces;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;

namespace DocuBoard.Inventory.Common.Application
{
    /// <summary>
    /// Gathers the installed software of one host, removes duplicates, marks 64-bit programs and
    /// attaches office suite licence keys.
    /// </summary>
    public class InstalledSoftwareHelper
    {
        /// <summary>
        /// Returns the asset managed applications installed on the specified host.
        /// </summary>
        /// <param name="domain">Credential domain to use.</param>
        /// <param name="username">Credential username to use.</param>
        /// <param name="password">Credential password to use.</param>
        /// <param name="ip">IP address of the host to retrieve installed software from.</param>
        /// <param name="logger">The logger instance to use for logging messages.</param>
        /// <returns>The installed software on the specified host.</returns>
        public Result<AssetManagementApplicationDTO[]> GetInstalledSoftware(string domain, string username, string password, string ip, IInventoryLogger logger, ApplicationFilter applicationFilter = null, CancellationToken token = default)
        {
            try
            {
                var isLocalMachine = Utility.IsLocalMachine(ip);

                InstalledApplicationHelper installedApplicationHelper = new InstalledApplicationHelper(domain, username, password, logger, isLocalMachine);

                if (token.IsCancellationRequested)
                {
                    // Cancellation still counts as success, but with a null array instead of an
                    // empty one, so callers must tell the two apart.
                    return Result<AssetManagementApplicationDTO[]>.AsSuccess(null);
                }

                var fromRegistry = installedApplicationHelper.GetInstalledSoftwareByRegistry(ip, applicationFilter, token).EmptyIfNull().ToList();

                if (!isLocalMachine)
                {
                    // A remote host is read through the management interface as well as the
                    // registry. The merged list can then hold the same program twice, which the
                    // grouping below removes.
                    var fromWmi = installedApplicationHelper.GetInstalledSoftwareByWmi(ip, token, applicationFilter).EmptyIfNull().ToList();
                    fromRegistry.AddRange(fromWmi);
                }

                // Entries without a usable display name are dropped, then one entry is kept per
                // trimmed name, publisher and version. Sorting by IdentifyingNumber first decides
                // which duplicate survives: GroupBy keeps source order, so First() is the entry
                // with the lowest identifying number.
                fromRegistry = fromRegistry
                    .Where(x => !String.IsNullOrWhiteSpace(x.DisplayName))
                    .OrderBy(x => x.IdentifyingNumber)
                    .GroupBy(x => new
                    {
                        Name = x.DisplayName?.Trim(),
                        Publisher = x.Publisher?.Trim(),
                        Version = x.Version?.Trim()
                    })
                    .Select(x => x.First())
                    .ToList();

                // Set Is64Bit boolean flag since this information cannot always be retrieved
                foreach (var fromRegistryWithoutIs64BitFlag in fromRegistry.Where(x => !x.Is64Bit && ContainsSoftwareString64Bit(x.DisplayName)))
                {
                    // This only ever raises the flag to true. A flag already set by the reader is
                    // kept even when the name says x86.
                    fromRegistryWithoutIs64BitFlag.Is64Bit = true;
                }

                if (token.IsCancellationRequested)
                {
                    // This is checked again after the merge, before the licence lookup, which
                    // makes another remote query.
                    return Result<AssetManagementApplicationDTO[]>.AsSuccess(null);
                }

                LicenseKeyHelper licenseKeyHelper = new LicenseKeyHelper(logger);
                var licenses = licenseKeyHelper.GetMicrosoftOfficeLicenseKey(domain, username, password, ip, isLocalMachine);
                foreach (var officeLicenseKey in licenses)
                {
                    // Entries whose IdentifyingNumber is null never receive a key. Every surviving
                    // entry with a matching trimmed number gets it, and a later licence with the
                    // same number overwrites an earlier one.
                    var applications = fromRegistry.Where(f => f.IdentifyingNumber != null && f.IdentifyingNumber?.Trim() == officeLicenseKey?.IdentifyingNumber?.Trim());
                    foreach (var app in applications)
                    {
                        app.LicenseKey = officeLicenseKey.LicenseKey;
                        app.LicenseType = officeLicenseKey.LicenseType;
                    }
                }

                return Result<AssetManagementApplicationDTO[]>.AsSuccess(fromRegistry.ToArray());
            }
            catch (Exception ex)
            {
                // Any failure, including one inside the licence lookup, becomes a failed result
                // instead of an exception. Entries collected so far are discarded.
                logger.Error($"Unhandled exception while 'GetInstalledSoftwareAsync'.", ex);
                return Result<AssetManagementApplicationDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// This function takes the software string and probes known strong indicators for 64 bit software
        /// <br/><br/>
        /// Known 32 bit exclusion strings (case insensitive):
        /// <br/>
        /// " x86 ", " x86", "(x86", " x86)", "(x86)"
        /// <br/>
        /// Known 64 bit strings (case insensitive):
        /// <br/>
        /// " x64 ", "(x64)", " x64", "(x64", " x64)", "_x64", "64-bit", "_amd64"
        /// <br/><br/>
        /// In case of finding an exclusion keyword (x86), this function returns false even if a 64 bit string is present as well.
        /// </summary>
        /// <param name="softwareDisplayName">The software display name</param>
        /// <returns>True if the display name indicates 64 bit software, otherwise false.</returns>
        public static bool ContainsSoftwareString64Bit(string softwareDisplayName)
        {
            // x86 32-bit exclusion
            if (softwareDisplayName.Contains(" x86 ", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains(" x86", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains("(x86", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains(" x86)", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains("(x86)", StringComparison.OrdinalIgnoreCase)
                )
            {
                // The x86 check runs first, so a name that holds both an x86 and an x64 marker
                // counts as not 64-bit.
                return false;
            }

            // Matching ignores case, so "X64" and "x64" both count.
            if (softwareDisplayName.Contains(" x64 ", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains("(x64)", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains(" x64", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains("(x64", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains(" x64)", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains("_x64", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains("64-bit", StringComparison.OrdinalIgnoreCase) ||
                softwareDisplayName.Contains("_amd64", StringComparison.OrdinalIgnoreCase)
                )
            {
                return true;
            }

            return false;
        }
    }
}
