using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using DocuBoard.Logging;

namespace DocuBoard.BL.DHCP
{
    /// <summary>
    /// Switches the calling thread to another Windows account, or starts a process in the desktop
    /// user's session. Dispose reverts only what LogOn or CrossDomainLogOn started.
    /// ImpersonateCurrentUser returns its own context, and the caller must dispose it.
    /// </summary>
    public class DHCPImpersonator : IDisposable
    {
        const int LOGON32_PROVIDER_DEFAULT = 0;

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int LogonUserA(String lpszUserName, String lpszDomain, String lpszPassword,
                                             int logonType, int logonProvider, ref IntPtr logonToken);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int DuplicateToken(IntPtr hToken, int impersonationLevel, ref IntPtr hNewToken);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool RevertToSelf();

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// New-credentials logon leaves the local identity as it is. The supplied credentials are
        /// used only for outbound network access.
        /// </summary>
        const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        /// <summary>
        /// Interactive logon validates the account on this machine and gives a full local identity.
        /// </summary>
        const int LOGON32_LOGON_INTERACTIVE = 2;

        const int SW_SHOW = 5;
        const int TOKEN_QUERY = 0x00000008;
        const int TOKEN_DUPLICATE = 0x00000002;
        const int TOKEN_ASSIGN_PRIMARY = 0x00000001;
        const int STARTF_USESHOWWINDOW = 0x00000001;
        const int STARTF_FORCEONFEEDBACK = 0x00000040;
        const int CREATE_UNICODE_ENVIRONMENT = 1024;

        const int TOKEN_IMPERSONATE = 0x00000004;
        const int TOKEN_QUERY_SOURCE = 0x00000010;
        const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        const int TOKEN_ADJUST_GROUPS = 0x00000040;
        const int TOKEN_ADJUST_DEFAULT = 0x00000080;
        const int TOKEN_ADJUST_SESSIONID = 0x00000100;

        const int STANDARD_RIGHTS_REQUIRED = 0x000F0000;

        /// <summary>
        /// Standard required rights plus every token right bit from 0x1 to 0x100: 0x000F0000 |
        /// 0x1FF = 0x000F01FF.
        /// </summary>
        const int TOKEN_ALL_ACCESS = 0x000F0000 | 0x1 | 0x2 | 0x4 | 0x8 | 0x10 | 0x20 | 0x40 | 0x80 | 0x100;

        private struct PROCESS_INFORMATION
        {
            public IntPtr Process;
            public IntPtr Thread;
            public int ProcessId;
            public int ThreadId;
        }

        private struct SECURITY_ATTRIBUTES
        {
            public int Length;
            public IntPtr SecurityDescriptor;
            public bool InheritHandle;
        }

        enum SECURITY_IMPERSONATION_LEVEL
        {
            SecurityAnonymous,
            SecurityIdentification,
            SecurityImpersonation,
            SecurityDelegation
        }

        enum TOKEN_TYPE
        {
            TokenPrimary = 1,
            TokenImpersonation
        }

        /// <summary>
        /// Field order and sizes must match the Win32 STARTUPINFO layout, because the struct is
        /// passed by reference to CreateProcessAsUser.
        /// </summary>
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

        [DllImport("advapi32.dll", EntryPoint = "CreateProcessAsUser", SetLastError = true)]
        private static extern bool CreateProcessAsUser(
            IntPtr hToken,
            string lpApplicationName,
            string lpCommandLine,
            ref SECURITY_ATTRIBUTES lpProcessAttributes,
            ref SECURITY_ATTRIBUTES lpThreadAttributes,
            bool bInheritHandles,
            int dwCreationFlags,
            IntPtr lpEnvironment,
            string lpCurrentDirectory,
            ref STARTUPINFO lpStartupInfo,
            out PROCESS_INFORMATION lpProcessInformation);

        [DllImport("advapi32.dll", EntryPoint = "DuplicateTokenEx", SetLastError = true)]
        private static extern bool DuplicateTokenEx(
            IntPtr hExistingToken,
            Int32 dwDesiredAccess,
            ref SECURITY_ATTRIBUTES lpThreadAttributes,
            Int32 ImpersonationLevel,
            Int32 dwTokenType,
            ref IntPtr phNewToken);

        [DllImport("advapi32.dll", EntryPoint = "OpenProcessToken", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr ProcessHandle, Int32 DesiredAccess, ref IntPtr TokenHandle);

        [DllImport("userenv.dll", EntryPoint = "CreateEnvironmentBlock", SetLastError = true)]
        private static extern bool CreateEnvironmentBlock(ref IntPtr lpEnvironment, IntPtr hToken, bool bInherit);

        [DllImport("userenv.dll", EntryPoint = "DestroyEnvironmentBlock", SetLastError = true)]
        private static extern bool DestroyEnvironmentBlock(IntPtr lpEnvironment);

        private WindowsImpersonationContext impersonationContext;

        /// <summary>
        /// Returns false when any step of the logon fails. Throws only when an exception occurs,
        /// after logging it.
        /// </summary>
        public bool LogOn(String domainName, String userName, String password)
        {
            return ImpersonateValidUser(domainName, userName, password, LOGON32_LOGON_INTERACTIVE);
        }
        /// <summary>
        /// Same as LogOn but with a new-credentials logon, for reaching servers in another domain.
        /// </summary>
        public bool CrossDomainLogOn(String domainName, String userName, String password)
        {
            return ImpersonateValidUserCrossDomain(domainName, userName, password);
        }

        public void Dispose()
        {
            UndoImpersonation();
        }
        private void LaunchProcessAsUser(string cmdLine, IntPtr token, IntPtr envBlock, int sessionId)
        {
            PROCESS_INFORMATION pi = new PROCESS_INFORMATION();
            SECURITY_ATTRIBUTES saProcess = new SECURITY_ATTRIBUTES();
            SECURITY_ATTRIBUTES saThread = new SECURITY_ATTRIBUTES();
            saProcess.Length = Marshal.SizeOf(saProcess);
            saThread.Length = Marshal.SizeOf(saThread);
            STARTUPINFO si = new STARTUPINFO();
            si.cb = Marshal.SizeOf(si);
            // Puts the window on the interactive desktop rather than on the service desktop.
            si.Desktop = @"winsta0\default";
            si.drawFlags = STARTF_USESHOWWINDOW | STARTF_FORCEONFEEDBACK;
            si.ShowWindow = SW_SHOW;

            if (!CreateProcessAsUser(token, null, cmdLine, ref saProcess, ref saThread, false,
                                     CREATE_UNICODE_ENVIRONMENT, envBlock, null, ref si, out pi))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), "Couldn't create process as user");
            }
            CloseHandle(pi.Thread);
            CloseHandle(pi.Process);
        }

        private IDisposable Impersonate(IntPtr token)
        {
            WindowsIdentity id = new WindowsIdentity(token);
            return id.Impersonate();
        }

        /// <summary>
        /// CreateProcessAsUser needs a primary token, so the process token is duplicated as
        /// TokenPrimary. The caller owns the returned handle and must close it. Failures throw
        /// instead of returning zero.
        /// </summary>
        private IntPtr GetPrimaryToken(Process process)
        {
            IntPtr token = IntPtr.Zero;
            IntPtr primaryToken = IntPtr.Zero;

            if (OpenProcessToken(process.Handle, TOKEN_DUPLICATE, ref token))
            {
                SECURITY_ATTRIBUTES sa = new SECURITY_ATTRIBUTES();
                sa.Length = Marshal.SizeOf(sa);

                if (!DuplicateTokenEx(
                        token,
                        TOKEN_ALL_ACCESS,
                        ref sa,
                        (int)SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation,
                        (int)TOKEN_TYPE.TokenPrimary,
                        ref primaryToken))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error(), "Error in Token");
                }

                CloseHandle(token);
            }
            else
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), "Error in Token");
            }

            return primaryToken;
        }

        private IntPtr GetEnvironmentBlock(IntPtr token)
        {
            IntPtr envBlock = IntPtr.Zero;
            // bInherit false builds the block from the user's profile only, without this process's
            // variables.
            if (!CreateEnvironmentBlock(ref envBlock, token, false))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), "CreateEnvironmentBlock failed.");
            }
            return envBlock;
        }

        /// <summary>
        /// Uses the first explorer process found. When several users are signed in, that process
        /// decides the account. With no explorer running, nothing is launched and no error is
        /// raised.
        /// </summary>
        public void LaunchAsCurrentUser(string cmdLine)
        {
            Process p = Process.GetProcessesByName(@"explorer").FirstOrDefault();
            if (p != null)
            {
                IntPtr token = GetPrimaryToken(p);

                if (token != IntPtr.Zero)
                {
                    IntPtr envBlock = GetEnvironmentBlock(token);
                    if (envBlock != IntPtr.Zero)
                    {
                        LaunchProcessAsUser(cmdLine, token, envBlock, p.SessionId);
                        // The block is destroyed only after CreateProcessAsUser has returned,
                        // since the launch reads it.
                        if (!DestroyEnvironmentBlock(envBlock))
                        {
                            throw new Win32Exception(Marshal.GetLastWin32Error(),
                                                     "DestroyEnvironmentBlock failed.");
                        }
                    }
                    CloseHandle(token);
                }
            }
        }

        /// <summary>
        /// Throws when no explorer process exists. Disposing the result ends the impersonation.
        /// </summary>
        public IDisposable ImpersonateCurrentUser()
        {
            Process p = Process.GetProcessesByName(@"explorer").FirstOrDefault();
            if (p != null)
            {
                IntPtr token = GetPrimaryToken(p);

                if (token != IntPtr.Zero)
                {
                    return Impersonate(token);
                }
            }
            throw new Exception("Couldn't impersonate the current user");
        }

        /// <summary>
        /// provider is passed to LogonUserA as the logon type. RevertToSelf runs first, so the
        /// logon is made as the process identity and not under an earlier impersonation.
        /// </summary>
        private bool ImpersonateValidUser(String domain, String userName, String password, int provider)
        {
            try
            {
                IntPtr token = IntPtr.Zero;
                IntPtr tokenDuplicate = IntPtr.Zero;
                int returnValue = 0;

                if (RevertToSelf())
                {
                    // LogonUserA returns nonzero on success.
                    if ((returnValue = LogonUserA(userName, domain, password, provider, LOGON32_PROVIDER_DEFAULT,
                                      ref token)) != 0)
                    {
                        // 2 matches SecurityImpersonation in the order of the
                        // SECURITY_IMPERSONATION_LEVEL enum above.
                        if (DuplicateToken(token, 2, ref tokenDuplicate) != 0)
                        {
                            WindowsIdentity tempWindowsIdentity = new WindowsIdentity(tokenDuplicate);
                            impersonationContext = tempWindowsIdentity.Impersonate();
                            if (impersonationContext != null)
                            {
                                // Handles are closed only after impersonation has started.
                                CloseHandle(token);
                                CloseHandle(tokenDuplicate);
                                return true;
                            }
                        }
                        else
                        {
                            if (token != IntPtr.Zero)
                                CloseHandle(token);

                            if (tokenDuplicate != IntPtr.Zero)
                                CloseHandle(tokenDuplicate);

                            return false;
                        }
                    }
                    else
                    {
                        if (token != IntPtr.Zero)
                            CloseHandle(token);

                        if (tokenDuplicate != IntPtr.Zero)
                            CloseHandle(tokenDuplicate);
                        return false;
                    }
                }
                else
                {
                    if (token != IntPtr.Zero)
                        CloseHandle(token);

                    if (tokenDuplicate != IntPtr.Zero)
                        CloseHandle(tokenDuplicate);
                    return false;
                }
                if (token != IntPtr.Zero)
                    CloseHandle(token);

                if (tokenDuplicate != IntPtr.Zero)
                    CloseHandle(tokenDuplicate);

                return false;
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so callers see the exception rather than false.
                DocuBoardLogging.DocuBoardBllLogger.Fatal("ImpersonateValidUser", ex);
                throw;

            }
        }
        /// <summary>
        /// New-credentials logon: local access checks still use the current identity, and the given
        /// account is presented only to remote servers.
        /// </summary>
        private bool ImpersonateValidUserCrossDomain(String domain, String userName, String password)
        {
            try
            {

                IntPtr token = IntPtr.Zero;
                IntPtr tokenDuplicate = IntPtr.Zero;
                int returnValue = 0;
                if (RevertToSelf())
                {
                    if ((returnValue = LogonUserA(userName, domain, password, LOGON32_LOGON_NEW_CREDENTIALS, 3,
                                                  ref token)) != 0)
                    {
                        if (DuplicateToken(token, 2, ref tokenDuplicate) != 0)
                        {
                            WindowsIdentity tempWindowsIdentity = new WindowsIdentity(tokenDuplicate);
                            impersonationContext = tempWindowsIdentity.Impersonate();
                            if (impersonationContext != null)
                            {
                                CloseHandle(token);
                                CloseHandle(tokenDuplicate);
                                return true;
                            }
                        }
                        else
                        {
                            if (token != IntPtr.Zero)
                                CloseHandle(token);

                            if (tokenDuplicate != IntPtr.Zero)
                                CloseHandle(tokenDuplicate);

                            return false;
                        }
                    }
                    else
                    {
                        if (token != IntPtr.Zero)
                            CloseHandle(token);

                        if (tokenDuplicate != IntPtr.Zero)
                            CloseHandle(tokenDuplicate);
                        return false;
                    }
                }
                else
                {
                    if (token != IntPtr.Zero)
                        CloseHandle(token);

                    if (tokenDuplicate != IntPtr.Zero)
                        CloseHandle(tokenDuplicate);
                    return false;
                }
                if (token != IntPtr.Zero)
                {
                    CloseHandle(token);
                }
                if (tokenDuplicate != IntPtr.Zero)
                {
                    CloseHandle(tokenDuplicate);
                }
                return false;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal("ImpersonateValidUserCrossDomain", ex);
                throw;
            }
        }

        // Stops impersonation
        private void UndoImpersonation()
        {
            // Dispose without a successful logon does nothing.
            if (impersonationContext != null)
            {
                impersonationContext.Undo();
            }
        }

    }
}
