using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using DocuBoard.BL.DNS;
using DocuBoard.Common.Helper;
using DocuBoard.Logging;

namespace DocuBoard.BL
{
    /// <summary>
    /// Runs one script on a host over WinRM (port 5985, the default shell), the way the DNS scan does.
    /// </summary>
    internal static class RemoteScript
    {
        internal static Result<IList<PSObject>> Run(string hostOrIp, string domain, string username, string password, string script)
        {
            try
            {
                var runspaceResult = PowershellHelper.GetWorkingRunspace(domain, username, password,
                    Enum.GetValues(typeof(AuthenticationMechanism)).Cast<AuthenticationMechanism>().ToList(),
                    new List<Uri> { new Uri(string.Format(Constants.DnsServerConnectionUri, hostOrIp)) },
                    new List<string> { Constants.DnsServerShellUri });
                if (runspaceResult.IsError)
                {
                    return Result<IList<PSObject>>.AsError(runspaceResult);
                }

                using (Runspace runspace = runspaceResult.Data)
                using (PowerShell powershell = PowerShell.Create())
                {
                    powershell.Runspace = runspace;
                    powershell.AddScript(script);
                    var output = powershell.Invoke().ToList();
                    if (powershell.HadErrors && output.Count == 0)
                    {
                        return Result<IList<PSObject>>.AsError(string.Join(Environment.NewLine, powershell.Streams.Error.Select(e => e.ToString())));
                    }
                    return Result<IList<PSObject>>.AsSuccess(output);
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                return Result<IList<PSObject>>.FromException(ex);
            }
        }

        internal static string Text(this PSObject psObject, string property) =>
            Convert.ToString(psObject?.Properties[property]?.Value);
    }
}
