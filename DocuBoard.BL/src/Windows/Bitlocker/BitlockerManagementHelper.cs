using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Threading.Tasks;
using DocuBoard.BL.DNS;
using DocuBoard.Common.Helper;

namespace DocuBoard.BL.Windows.Bitlocker
{
    /// <summary>
    /// Runs BitLocker scripts on a device over WinRM with the given domain account.
    /// </summary>
    public class BitlockerManagementHelper
    {
        private readonly string _domain;
        private readonly string _username;
        private readonly string _password;

        public BitlockerManagementHelper(string domain, string username, string password)
        {
            _domain = domain;
            _username = username;
            _password = password;
        }

        /// <summary>
        /// Errors of the connection or of the script make the result an error with their text.
        /// </summary>
        public Task<Result> ExecuteScript(string hostName, string script)
        {
            return Task.Run(() =>
            {
                var runspaceResult = PowershellHelper.GetWorkingRunspace(_domain, _username, _password,
                    Enum.GetValues(typeof(AuthenticationMechanism)).Cast<AuthenticationMechanism>().ToList(),
                    new List<Uri> { new Uri(string.Format(Constants.DnsServerConnectionUri, hostName)) },
                    new List<string> { Constants.DnsServerShellUri });
                if (runspaceResult.IsError)
                {
                    return Result.AsError(runspaceResult.Message);
                }

                using (Runspace runspace = runspaceResult.Data)
                using (PowerShell powershell = PowerShell.Create())
                {
                    powershell.Runspace = runspace;
                    powershell.AddScript(script);
                    powershell.Invoke();
                    return powershell.HadErrors
                        ? Result.AsError(string.Join(Environment.NewLine, powershell.Streams.Error.Select(e => e.ToString())))
                        : Result.AsSuccess();
                }
            });
        }
    }
}
