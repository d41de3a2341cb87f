using System.ComponentModel;

namespace DocuBoard.Inventory.Common
{
    /// <summary>
    /// Impersonates a domain login from construction until Dispose, for the outbound network
    /// access (shares, remote registry, WMI, started processes' domain queries) of the current
    /// thread; the local identity stays (logon type NEW_CREDENTIALS). A failed logon throws.
    /// Callers that only impersonate for remote machines pass null to their using block instead.
    /// </summary>
    public class RemoteImpersonator : RemoteImpersonatorBase
    {
        public RemoteImpersonator(string domain, string username, string password)
        {
            var result = Impersonate(domain, username, password);
            if (!result.IsSuccess)
            {
                throw new Win32Exception(result.ExitCode ?? 0, result.Message);
            }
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
    }
}
