using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;
using System.Text.RegularExpressions;
using DocuBoard.Contracts.ExchangeServer.Contracts;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.Contracts.ExchangeServer.RequestObjects;

namespace DocuBoard.BL.ExchangeServer
{
    /// <summary>
    /// Reads every mailbox and its statistics through the Exchange PowerShell endpoint named in the
    /// request (a remote Exchange session takes commands, not scripts).
    /// </summary>
    public class ExchangeServerService : IExchangeServerService
    {
        public IList<UserExchangeServiceDetails> ScanExchangeServerServiceDetail(ExchangeServerRequest exchangeServerRequest)
        {
            var password = new SecureString();
            foreach (char c in exchangeServerRequest.Password ?? string.Empty)
            {
                password.AppendChar(c);
            }
            string user = exchangeServerRequest.IsAppendDomainWithUsername
                ? $@"{exchangeServerRequest.DomainName}\{exchangeServerRequest.UserName}"
                : exchangeServerRequest.UserName;
            var connectionInfo = new WSManConnectionInfo(new Uri(exchangeServerRequest.ExchangePowerShellUrl), exchangeServerRequest.ExchangePowerShellSchemaUrl, new PSCredential(user, password));
            var adMails = new HashSet<string>(exchangeServerRequest.ActiveDirectoryUserEmailList ?? new List<string>(), StringComparer.OrdinalIgnoreCase);
            var details = new List<UserExchangeServiceDetails>();

            using (var runspace = RunspaceFactory.CreateRunspace(connectionInfo))
            {
                runspace.Open();
                foreach (var mailbox in Invoke(runspace, "Get-Mailbox", "ResultSize", "Unlimited"))
                {
                    var statistics = Invoke(runspace, "Get-MailboxStatistics", "Identity", mailbox.Text("Identity")).FirstOrDefault();
                    string smtp = mailbox.Text("PrimarySmtpAddress");
                    details.Add(new UserExchangeServiceDetails
                    {
                        Name = mailbox.Text("Name"),
                        OrganisationConstruct = mailbox.Text("OrganizationalUnit"),
                        ReceiverType = mailbox.Text("RecipientTypeDetails"),
                        SMTPEmailAddress = smtp,
                        ForwardTo = mailbox.Text("ForwardingAddress"),
                        IsOutlookadressbar = !string.Equals(mailbox.Text("HiddenFromAddressListsEnabled"), bool.TrueString, StringComparison.OrdinalIgnoreCase),
                        ElementsInPostbox = float.TryParse(statistics.Text("ItemCount"), out float items) ? items : 0,
                        Size = SizeInMegabytes(statistics.Text("TotalItemSize")),
                        ScanDateTime = DateTime.Now,
                        IsActiveDirectoryUser = smtp != null && adMails.Contains(smtp)
                    });
                }
            }
            return details;
        }

        private static IList<PSObject> Invoke(Runspace runspace, string command, string parameter, object value)
        {
            using (var powershell = PowerShell.Create())
            {
                powershell.Runspace = runspace;
                return powershell.AddCommand(command).AddParameter(parameter, value).Invoke().ToList();
            }
        }

        /// <summary>
        /// A size as Exchange prints it, e.g. "1.5 MB (1,572,864 bytes)", in megabytes (1.5); 0 when unreadable.
        /// </summary>
        private static float SizeInMegabytes(string size)
        {
            var bytes = Regex.Match(size ?? string.Empty, @"\(([\d,.]+) bytes\)");
            return bytes.Success ? long.Parse(Regex.Replace(bytes.Groups[1].Value, @"[,.]", string.Empty)) / 1048576f : 0;
        }
    }
}
