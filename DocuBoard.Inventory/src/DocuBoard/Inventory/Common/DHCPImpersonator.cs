using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Common
{
    /// <summary>
    /// Holds at most one impersonation context, from the most recent successful logon. Dispose
    /// undoes that context, so wrapping LogOn or CrossDomainLogOn in a using block returns the
    /// thread to the process identity.
    /// </summary>
    public class DHCPImpersonator : IDisposable
    {
        private readonly IInventoryLogger _logger;

        public DHCPImpersonator(IInventoryLogger logger)
        {
            _logger = logger;
        }

        private const int LOGON32_PROVIDER_DEFAULT = 0;
        /// <summary>
        /// Logon type 9 keeps the caller's local identity and applies the given credentials only to
        /// outbound network access. This is what lets an account from another domain be used when
        /// this machine cannot validate it locally.
        /// </summary>
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        /// <summary>
        /// An interactive logon validates the credentials and yields a full token for local use.
        /// </summary>
        private const int LOGON32_LOGON_INTERACTIVE = 2;

        private const int SW_SHOW = 5;
        private const int TOKEN_QUERY = 0x00000008;
        private const int TOKEN_DUPLICATE = 0x00000002;
        private const int TOKEN_ASSIGN_PRIMARY = 0x00000001;
        private const int STARTF_USESHOWWINDOW = 0x00000001;
        private const int STARTF_FORCEONFEEDBACK = 0x00000040;
        private const int CREATE_UNICODE_ENVIRONMENT = 0x00000400;

        private const int TOKEN_IMPERSONATE = 0x00000004;
        private const int TOKEN_QUERY_SOURCE = 0x00000010;
        private const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        private const int TOKEN_ADJUST_GROUPS = 0x00000040;
        private const int TOKEN_ADJUST_DEFAULT = 0x00000080;
        private const int TOKEN_ADJUST_SESSIONID = 0x00000100;
        private const int STANDARD_RIGHTS_REQUIRED = 0x000F0000;
        /// <summary>
        /// The standard required rights combined with every token-specific right above.
        /// DuplicateTokenEx requests this so the primary token can be used for both
        /// CreateEnvironmentBlock and CreateProcessAsUser.
        /// </summary>
        private const int TOKEN_ALL_ACCESS = 0x000F0000 | 0x00000008 | 0x00000002 | 0x00000001 | 0x00000010 | 0x00000020 | 0x00000040 | 0x00000080 | 0x00000100;

        /// <summary>
        /// Set only by a successful LogOn or CrossDomainLogOn; Dispose undoes it.
        /// </summary>
        private WindowsImpersonationContext impersonationContext;

        private enum SECURITY_IMPERSONATION_LEVEL
        {
            SecurityAnonymous = 0,
            SecurityIdentification = 1,
            SecurityImpersonation = 2,
            SecurityDelegation = 3
        }

        private enum TOKEN_TYPE
        {
            TokenPrimary = 1,
            TokenImpersonation = 2
        }


        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int LogonUserA(String lpszUserName, String lpszDomain, String lpszPassword, int logonType, int logonProvider, ref IntPtr logonToken);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int DuplicateToken(IntPtr hToken, int impersonationLevel, ref IntPtr hNewToken);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool RevertToSelf();

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CreateProcessAsUser(IntPtr hToken, String lpApplicationName, String lpCommandLine, ref SECURITY_ATTRIBUTES lpProcessAttributes,
          ref SECURITY_ATTRIBUTES lpThreadAttributes, bool bInheritHandles, int dwCreationFlags, IntPtr lpEnvironment,
          String lpCurrentDirectory, ref STARTUPINFO lpStartupInfo, out PROCESS_INFORMATION lpProcessInformation);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool DuplicateTokenEx(IntPtr hExistingToken, Int32 dwDesiredAccess,
           ref SECURITY_ATTRIBUTES lpThreadAttributes, Int32 ImpersonationLevel, Int32 dwTokenType, ref IntPtr phNewToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern Boolean OpenProcessToken(IntPtr ProcessHandle, Int32 DesiredAccess, ref IntPtr TokenHandle);

        [DllImport("userenv.dll", SetLastError = true)]
        private static extern bool CreateEnvironmentBlock(ref IntPtr lpEnvironment, IntPtr hToken, bool bInherit);

        [DllImport("userenv.dll", SetLastError = true)]
        private static extern bool DestroyEnvironmentBlock(IntPtr lpEnvironment);

        [StructLayout(LayoutKind.Sequential)]
        private struct PROCESS_INFORMATION
        {
            public IntPtr Process;
            public IntPtr Thread;
            public int ProcessId;
            public int ThreadId;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SECURITY_ATTRIBUTES
        {
            public int Length;
            public IntPtr SecurityDescriptor;
            public bool InheritHandle;
        }

        /// <summary>
        /// The Ansi layout marshals the string fields as narrow strings. Field order must match the
        /// native STARTUPINFO exactly, because cb is computed from this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct STARTUPINFO
        {
            public int cb;
            public String Reserved;
            public String Desktop;
            public String Title;
            public int drawX;
            public int drawY;
            public int drawXSize;
            public int drawYSize;
            public int drawXCountChars;
            public int drawYCountChars;

            public int drawFillAttribute;
            public int drawFlags;

            public Int16 ShowWindow;
            public Int16 Reserved2;
            public IntPtr PointerReserved2;
            public IntPtr PointerStdInput;
            public IntPtr PointerStdOutput;
            public IntPtr PointerStdError;
        }

        public bool LogOn(string domainName, string userName, string password)
        {
            // The interactive logon type is passed through the parameter named provider. It is
            // used as the logon type, and the default provider is fixed inside.
            return ImpersonateValidUser(domainName, userName, password, LOGON32_LOGON_INTERACTIVE);
        }

        public bool CrossDomainLogOn(string domainName, string userName, string password)
        {
            return ImpersonateValidUserCrossDomain(domainName, userName, password);
        }

        public void Dispose()
        {
            UndoImpersonation();
        }

        /// <summary>
        /// The token must be a primary token. CREATE_UNICODE_ENVIRONMENT is set, so envBlock must
        /// be a Unicode block such as the one from CreateEnvironmentBlock. Throws Win32Exception
        /// when the process cannot be started.
        /// </summary>
        private void LaunchProcessAsUser(string cmdLine, IntPtr token, IntPtr envBlock, int sessionId)
        {
            var pi = new PROCESS_INFORMATION();
            var saProcess = new SECURITY_ATTRIBUTES();
            var saThread = new SECURITY_ATTRIBUTES();
            saProcess.Length = Marshal.SizeOf(saProcess);
            saThread.Length = Marshal.SizeOf(saThread);

            STARTUPINFO si = new STARTUPINFO();
            si.cb = Marshal.SizeOf(si);

            // This is the interactive window station and desktop, so the window is shown to the
            // logged-on user rather than on a non-interactive desktop.
            si.Desktop = @"WinSta0\Default";
            si.drawFlags = STARTF_USESHOWWINDOW | STARTF_FORCEONFEEDBACK;
            si.ShowWindow = SW_SHOW;

            // With a null application name, the first token of cmdLine is taken as the program. A
            // path containing spaces must therefore be quoted inside cmdLine.
            bool result = CreateProcessAsUser(
              token, null, cmdLine,
              ref saProcess, ref saThread,
              false, CREATE_UNICODE_ENVIRONMENT,
              envBlock, null, ref si, out pi);

            if (!result)
            {
                int error = Marshal.GetLastWin32Error();
                throw new System.ComponentModel.Win32Exception(
                  error, "CreateProcessAsUser failed");
            }

            CloseHandle(pi.Thread);
            CloseHandle(pi.Process);
        }

        /// <summary>
        /// The caller owns the returned context and must dispose it to revert the thread.
        /// </summary>
        private IDisposable Impersonate(IntPtr token)
        {
            var wi = new WindowsIdentity(token);
            return wi.Impersonate();
        }

        /// <summary>
        /// Only TOKEN_DUPLICATE is requested on the source token, which is enough to duplicate it.
        /// Every failure throws Win32Exception, so a successful return is a non-zero primary token
        /// that the caller must close.
        /// </summary>
        private IntPtr GetPrimaryToken(System.Diagnostics.Process process)
        {
            IntPtr token = IntPtr.Zero;
            if (OpenProcessToken(process.Handle, TOKEN_DUPLICATE, ref token))
            {
                var sa = new SECURITY_ATTRIBUTES();
                sa.Length = Marshal.SizeOf(sa);
                IntPtr primaryToken = IntPtr.Zero;
                // CreateProcessAsUser requires a primary token, so the duplicate is made with
                // TokenPrimary rather than as an impersonation token.
                if (!DuplicateTokenEx(token, TOKEN_ALL_ACCESS, ref sa,
               (int)SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation,
               (int)TOKEN_TYPE.TokenPrimary,
               ref primaryToken))
                {
                    int error = Marshal.GetLastWin32Error();
                    throw new System.ComponentModel.Win32Exception(
                      error, "DuplicateTokenEx failed");
                }
                CloseHandle(token);
                return primaryToken;
            }
            else
            {
                int error = Marshal.GetLastWin32Error();
                throw new System.ComponentModel.Win32Exception(
                  error, "OpenProcessToken failed");
            }
        }

        private IntPtr GetEnvironmentBlock(IntPtr token)
        {
            IntPtr envBlock = IntPtr.Zero;
            bool result = CreateEnvironmentBlock(ref envBlock, token, false);
            if (!result)
            {
                int error = Marshal.GetLastWin32Error();
                throw new System.ComponentModel.Win32Exception(
                    error, "CreateEnvironmentBlock failed");
            }
            return envBlock;
        }

        public void LaunchAsCurrentUser(string cmdLine)
        {
            // The interactive user's token is taken from explorer.exe. If several sessions run
            // explorer, whichever process GetProcessesByName lists first is used. If none runs,
            // nothing is launched and no error is raised.
            var explorerProcess = System.Diagnostics.Process.GetProcessesByName("explorer").FirstOrDefault();
            if (explorerProcess != null)
            {
                var primaryToken = GetPrimaryToken(explorerProcess);
                if (primaryToken != IntPtr.Zero)
                {
                    var envBlock = GetEnvironmentBlock(primaryToken);
                    if (envBlock != IntPtr.Zero)
                    {
                        LaunchProcessAsUser(cmdLine, primaryToken, envBlock, explorerProcess.SessionId);
                        // The environment block is freed only after the process has been created,
                        // because CreateProcessAsUser copies it into the new process.
                        if (!DestroyEnvironmentBlock(envBlock))
                        {
                            int error = Marshal.GetLastWin32Error();
                            throw new System.ComponentModel.Win32Exception(
                                error, "DestroyEnvironmentBlock failed");
                        }
                    }
                    CloseHandle(primaryToken);
                }

            }
        }

        /// <summary>
        /// The caller must dispose the returned context to revert. Throws when no explorer process
        /// exists, for example when no user is logged on.
        /// </summary>
        public IDisposable ImpersonateCurrentUser()
        {
            var explorerProcess = System.Diagnostics.Process.GetProcessesByName("explorer").FirstOrDefault();

            if (explorerProcess != null)
            {
                var primaryToken = GetPrimaryToken(explorerProcess);
                if (primaryToken != IntPtr.Zero)
                {
                    return Impersonate(primaryToken);
                }

            }
            throw new Exception("Could not find explorer.exe");
        }

        private bool ImpersonateValidUser(string domain, string userName, string password, int provider)
        {
            try
            {
                IntPtr tokenHandle;
                IntPtr dupeTokenHandle;
                int retVal = 0;

                tokenHandle = new IntPtr(0);
                dupeTokenHandle = new IntPtr(0);

                // Reverting first makes LogonUserA run under the process identity rather than
                // under a thread impersonation left over from an earlier call. If RevertToSelf
                // fails, the method returns false without attempting a logon.
                if (RevertToSelf())
                {
                    retVal = LogonUserA(userName, domain, password,
                      provider, LOGON32_PROVIDER_DEFAULT, ref tokenHandle);
                    if (retVal != 0)
                    {
                        // WindowsIdentity and Impersonate need an impersonation-level token, so
                        // the logon token is duplicated at SecurityImpersonation.
                        if (DuplicateToken(tokenHandle,
                                  (int)SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation, ref dupeTokenHandle) != 0)
                        {
                            var newId = new WindowsIdentity(dupeTokenHandle);
                            impersonationContext = newId.Impersonate();

                            if (impersonationContext != null)
                            {
                                // Both handles can be closed once impersonation has started,
                                // because WindowsIdentity holds its own copy of the token.
                                CloseHandle(tokenHandle);
                                CloseHandle(dupeTokenHandle);

                                return true;
                            }
                        }
                    }
                }

                // Reached when any step fails; it closes whichever handles were obtained.
                if (tokenHandle != IntPtr.Zero)
                    CloseHandle(tokenHandle);

                if (dupeTokenHandle != IntPtr.Zero)
                    CloseHandle(dupeTokenHandle);

                return false;
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so callers still see the failure.
                _logger.Fatal("Unexpected error with ImpersonateValidUser", ex);
                throw;
            }
        }

        private bool ImpersonateValidUserCrossDomain(string domain, string userName, string password)
        {
            try
            {
                IntPtr tokenHandle;
                IntPtr dupeTokenHandle;
                int retVal = 0;

                tokenHandle = new IntPtr(0);
                dupeTokenHandle = new IntPtr(0);

                if (RevertToSelf())
                {
                    // Provider 3 is LOGON32_PROVIDER_WINNT50, which LOGON32_LOGON_NEW_CREDENTIALS
                    // requires; the default provider does not support this logon type.
                    retVal = LogonUserA(
                      userName, domain, password, LOGON32_LOGON_NEW_CREDENTIALS, 3, ref tokenHandle);
                    if (retVal != 0)
                    {
                        if (DuplicateToken(tokenHandle,
                                  (int)SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation, ref dupeTokenHandle) != 0)
                        {
                            var newId = new WindowsIdentity(dupeTokenHandle);
                            impersonationContext = newId.Impersonate();

                            if (impersonationContext != null)
                            {
                                CloseHandle(tokenHandle);
                                CloseHandle(dupeTokenHandle);

                                return true;
                            }
                        }
                    }
                }

                if (tokenHandle != IntPtr.Zero)
                    CloseHandle(tokenHandle);

                if (dupeTokenHandle != IntPtr.Zero)
                    CloseHandle(dupeTokenHandle);

                return false;
            }
            catch (Exception ex)
            {
                _logger.Fatal("Unexpected error with ImpersonateValidUserCrossDomain", ex);
                throw;
            }
        }

        private void UndoImpersonation()
        {
            if (impersonationContext != null)
                impersonationContext.Undo();
        }
    }
}
