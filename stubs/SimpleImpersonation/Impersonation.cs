// Stand-in for the SimpleImpersonation library: runs code under another Windows account by
// logging the account on (advapi32 LogonUser) and impersonating its token. Where there is no
// Windows logon (Mono on Linux) it throws PlatformNotSupportedException.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace SimpleImpersonation
{
    public enum LogonType
    {
        Interactive = 2,
        Network = 3,
        Batch = 4,
        Service = 5,
        Unlock = 7,
        NetworkCleartText = 8,
        NewCredentials = 9
    }

    public class UserCredentials
    {
        public UserCredentials(string domain, string username, string password)
        {
            if (string.IsNullOrEmpty(username))
                throw new ArgumentException("A user name is required.", nameof(username));
            Domain = domain;
            Username = username;
            Password = password;
        }

        public string Domain { get; }

        public string Username { get; }

        public string Password { get; }

        internal SafeAccessTokenHandle LogonUser(LogonType logonType)
        {
            bool done;
            SafeAccessTokenHandle token;
            try
            {
                // LOGON32_PROVIDER_DEFAULT (0), or WINNT50 (3) as the system requires for
                // new-credentials logons.
                done = NativeMethods.LogonUser(Username, Domain, Password, (int)logonType,
                    logonType == LogonType.NewCredentials ? 3 : 0, out token);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                throw new PlatformNotSupportedException("Logging on as another user needs Windows.", e);
            }
            if (!done)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            return token;
        }

        public override string ToString() => string.IsNullOrEmpty(Domain) ? Username : Domain + "\\" + Username;
    }

    public static class Impersonation
    {
        /// <summary>
        /// The token stays open until the returned task has finished.
        /// </summary>
        public static async Task RunAsUser(UserCredentials credentials, LogonType logonType, Func<Task> function)
        {
            using (var token = credentials.LogonUser(logonType))
                await WindowsIdentity.RunImpersonated(token, function);
        }
    }

    internal static class NativeMethods
    {
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out SafeAccessTokenHandle token);
    }
}
