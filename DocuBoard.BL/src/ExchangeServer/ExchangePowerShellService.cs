using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.DNS;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ExchangeServer.Contracts;
using DocuBoard.Contracts.ExchangeServer.Scripts;
using DocuBoard.Logging;

namespace DocuBoard.BL.ExchangeServer
{
    /// <summary>
    /// Finds Exchange servers in the domain's configuration partition and reads servers, mailbox
    /// databases and mailboxes with the Exchange scripts over WinRM.
    /// </summary>
    public class ExchangePowerShellService : IExchangePowerShellService
    {
        private const string SnapIn = "Add-PSSnapin Microsoft.Exchange.Management.PowerShell.E2010; ";

        public IList<string> GetExchangeServerInNetwork(string domain, string username, string password)
        {
            string user = string.IsNullOrEmpty(domain) ? username : $@"{domain}\{username}";
            using (var rootDse = new DirectoryEntry($"LDAP://{domain}/RootDSE", user, password))
            using (var configuration = new DirectoryEntry($"LDAP://{domain}/{rootDse.Properties["configurationNamingContext"].Value}", user, password))
            using (var searcher = new DirectorySearcher(configuration, "(objectCategory=msExchExchangeServer)", new[] { "name" }))
            using (var found = searcher.FindAll())
            {
                return found.Cast<SearchResult>().Select(r => Convert.ToString(r.Properties["name"][0])).ToList();
            }
        }

        /// <summary>
        /// The server of the organisation that <paramref name="hostName"/> is, with the mailbox databases and mailboxes placed on it.
        /// </summary>
        public Result<IList<AssetManagementExServerDTO>> GetExchangeServerDetails(string hostName, string domain, string uName, string pwd, IProgress<string> progress, CancellationToken token)
        {
            progress?.Report(hostName);
            var servers = RemoteScript.Run(hostName, domain, uName, pwd, ExchangeServerPowershellScripts.Exchanges);
            if (servers.IsError)
            {
                return Result<IList<AssetManagementExServerDTO>>.AsError(servers);
            }
            if (token.IsCancellationRequested)
            {
                return Result<IList<AssetManagementExServerDTO>>.AsError("Canceled");
            }
            var mailboxes = RemoteScript.Run(hostName, domain, uName, pwd, ExchangeServerPowershellScripts.Mailboxes);
            if (mailboxes.IsError)
            {
                return Result<IList<AssetManagementExServerDTO>>.AsError(mailboxes);
            }

            var computerName = RemoteScript.Run(hostName, domain, uName, pwd, "$env:COMPUTERNAME");
            if (computerName.IsError)
            {
                return Result<IList<AssetManagementExServerDTO>>.AsError(computerName);
            }
            string shortName = computerName.Data.FirstOrDefault()?.BaseObject as string;
            IList<AssetManagementExServerDTO> result = servers.Data
                .Select(s => s.Text("Name"))
                .Where(n => string.Equals(n, shortName, StringComparison.OrdinalIgnoreCase))
                .Select(n => new AssetManagementExServerDTO
                {
                    Name = n,
                    AssetManagementExMailboxDatabases = mailboxes.Data
                        .Where(m => string.Equals(m.Text("ServerName"), n, StringComparison.OrdinalIgnoreCase))
                        .GroupBy(m => m.Text("Database"))
                        .Select(g => new AssetManagementExMailboxDatabaseDTO
                        {
                            Name = g.Key,
                            AssetManagementExMailboxs = g.Select(m => new AssetManagementExMailboxDTO { Name = m.Text("Mailbox") }).ToList()
                        }).ToList()
                }).ToList();
            return Result<IList<AssetManagementExServerDTO>>.AsSuccess(result);
        }

        /// <summary>
        /// Runs Get-User -ResultSize 1 on the host as the signed-in user.
        /// </summary>
        public Task<Result> TestExchangeServerConnection(string hostname)
        {
            return Task.Run<Result>(() =>
            {
                try
                {
                    var connectionInfo = new WSManConnectionInfo(new Uri(string.Format(Constants.DnsServerConnectionUri, hostname)));
                    using (var runspace = RunspaceFactory.CreateRunspace(connectionInfo))
                    using (var powershell = PowerShell.Create())
                    {
                        runspace.Open();
                        powershell.Runspace = runspace;
                        powershell.AddScript(SnapIn + "Get-User -ResultSize 1");
                        powershell.Invoke();
                        return powershell.HadErrors
                            ? Result.AsError(string.Join(Environment.NewLine, powershell.Streams.Error.Select(e => e.ToString())))
                            : Result.AsSuccess();
                    }
                }
                catch (Exception ex)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Warn(ex.Message, ex);
                    return Result.FromException(ex);
                }
            });
        }
    }
}
