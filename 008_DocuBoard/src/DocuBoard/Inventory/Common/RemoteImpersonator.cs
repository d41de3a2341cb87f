using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace DocuBoard.Inventory.Common
{
    /// <summary>
    /// Impersonates a domain login from construction until Dispose, for the outbound network
    /// access (shares, remote registry, WMI, started processes' domain queries) of the current
    /// thread; the local identity stays (logon type NEW_CREDENTIALS). A failed logon throws.
    /// Callers that only impersonate for remote machines pass null to their using block instead.
    /// </summary>
    public class RemoteImpersonator : IDisposable
    {
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_WINNT50 = 3;

        private IntPtr _token = IntPtr.Zero;
        private WindowsImpersonationContext _impersonationContext;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr phToken);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        public RemoteImpersonator(string domain, string username, string password)
        {
            if (!LogonUser(username, domain, password, LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_WINNT50, out _token))
            {
                int error = Marshal.GetLastWin32Error();
                _token = IntPtr.Zero;
                throw new Win32Exception(error, $@"Logon of '{domain}\{username}' failed: {new Win32Exception(error).Message}");
            }
            _impersonationContext = WindowsIdentity.Impersonate(_token);
        }

        /// <summary>
        /// Takes the login as "DOMAIN\user" (or "user@domain", passed on as it is).
        /// </summary>
        public RemoteImpersonator(string domainAndUsername, string password)
            : this(DomainOf(domainAndUsername), UserOf(domainAndUsername), password)
        {
        }

        private static string DomainOf(string domainAndUsername)
        {
            int separator = domainAndUsername?.IndexOf('\\') ?? -1;
            return separator < 0 ? null : domainAndUsername.Substring(0, separator);
        }

        private static string UserOf(string domainAndUsername)
        {
            int separator = domainAndUsername?.IndexOf('\\') ?? -1;
            return separator < 0 ? domainAndUsername : domainAndUsername.Substring(separator + 1);
        }

        public void Dispose()
        {
            _impersonationContext?.Undo();
            _impersonationContext?.Dispose();
            _impersonationContext = null;
            if (_token != IntPtr.Zero)
            {
                CloseHandle(_token);
                _token = IntPtr.Zero;
            }
        }
    }
}
