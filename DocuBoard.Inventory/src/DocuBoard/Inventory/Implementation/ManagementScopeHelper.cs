using System;
using System.Collections.Concurrent;
using System.Management;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;

namespace DocuBoard.Inventory.Implementation
{
    /// <summary>
    /// The WMI connection data of one machine (address and domain login) and the scopes opened on
    /// it, one per WMI namespace below root, each connected once and then reused.
    /// </summary>
    public class ManagementScopeHelper
    {
        private readonly ConcurrentDictionary<string, ManagementScope> _scopes = new ConcurrentDictionary<string, ManagementScope>(StringComparer.OrdinalIgnoreCase);
        private bool? _isLocal;

        public ManagementScopeHelper(string domain, string username, string password, string ip)
        {
            Domain = domain;
            Username = username;
            Password = password;
            Ip = ip;
        }

        public string Domain { get; }

        public string Username { get; }

        public string Password { get; }

        /// <summary>
        /// Host name or IP address of the machine.
        /// </summary>
        public string Ip { get; }

        /// <summary>
        /// True when <see cref="Ip"/> names this machine; WMI then connects without credentials,
        /// since Windows refuses credentials for local connections.
        /// </summary>
        public async Task<bool> IsLocal()
        {
            if (!_isLocal.HasValue)
            {
                _isLocal = string.IsNullOrWhiteSpace(Ip) || await Utility.IsLocalMachineAsync(Ip).ConfigureAwait(false);
            }
            return _isLocal.Value;
        }

        public Task<Result<ManagementScope>> GetOrCreateManagementScopeForWmiNamespaceAsync(ScopeType scopeType)
        {
            return GetOrCreateManagementScopeForWmiNamespaceAsync(scopeType.ToString().ToUpperInvariant());
        }

        /// <summary>
        /// Returns the connected scope for \\Ip\root\<paramref name="wmiNamespace"/>; a failed
        /// connection is returned as error and not kept, so the next call tries again.
        /// </summary>
        public async Task<Result<ManagementScope>> GetOrCreateManagementScopeForWmiNamespaceAsync(string wmiNamespace)
        {
            if (string.IsNullOrWhiteSpace(wmiNamespace))
            {
                return Result<ManagementScope>.AsError("No WMI namespace given.");
            }
            if (_scopes.TryGetValue(wmiNamespace, out ManagementScope cached))
            {
                return Result<ManagementScope>.AsSuccess(cached);
            }

            bool isLocal = await IsLocal().ConfigureAwait(false);
            string host = isLocal ? "." : Ip;
            ManagementScope scope;
            try
            {
                var options = new ConnectionOptions
                {
                    Impersonation = ImpersonationLevel.Impersonate,
                    Authentication = AuthenticationLevel.PacketPrivacy,
                    EnablePrivileges = true
                };
                if (!isLocal && !string.IsNullOrEmpty(Username))
                {
                    options.Username = string.IsNullOrEmpty(Domain) ? Username : $@"{Domain}\{Username}";
                    options.Password = Password;
                }

                scope = new ManagementScope($@"\\{host}\root\{wmiNamespace.TrimStart('\\')}", options);
                await Task.Run(() => scope.Connect()).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return Result<ManagementScope>.FromException(ex, $@"Connecting to WMI namespace root\{wmiNamespace} on '{Ip}' failed: {ex.Message}");
            }
            return Result<ManagementScope>.AsSuccess(_scopes.GetOrAdd(wmiNamespace, scope));
        }
    }
}
