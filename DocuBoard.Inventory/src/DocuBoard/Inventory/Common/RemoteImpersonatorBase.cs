using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using DocuBoard.Common.Helper;

namespace DocuBoard.Inventory.Common
{
    /// <summary>
    /// Runs the current thread's outbound network access (shares, remote registry, COM) under a
    /// domain login while the local identity stays as it is (logon type NEW_CREDENTIALS, so logins
    /// of another domain work too). Dispose returns the thread to the process identity.
    /// </summary>
    public class RemoteImpersonatorBase : IDisposable
    {
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_WINNT50 = 3;

        private IntPtr _token = IntPtr.Zero;
        private WindowsImpersonationContext _impersonationContext;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr phToken);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Logs on with the given login and impersonates it; an earlier impersonation of this
        /// instance is undone first. A failed logon comes back as error and leaves the thread as it was.
        /// </summary>
        public Result Impersonate(string domain, string username, string password)
        {
            if (string.IsNullOrEmpty(username))
            {
                return Result.AsError("No user name given for the impersonation.");
            }

            Undo();
            try
            {
                if (!LogonUser(username, domain, password, LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_WINNT50, out _token))
                {
                    int error = Marshal.GetLastWin32Error();
                    _token = IntPtr.Zero;
                    return Result.AsError($@"Logon of '{domain}\{username}' failed: {new Win32Exception(error).Message}", exitCode: error);
                }

                _impersonationContext = WindowsIdentity.Impersonate(_token);
                return Result.AsSuccess();
            }
            catch (Exception ex)
            {
                Undo();
                return Result.FromException(ex, $@"Impersonation of '{domain}\{username}' failed: {ex.Message}");
            }
        }

        private void Undo()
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

        public void Dispose()
        {
            Undo();
        }
    }
}
