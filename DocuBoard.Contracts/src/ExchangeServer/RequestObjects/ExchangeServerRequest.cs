/*
 * Bundles credentials, a domain, service and PowerShell URLs and a list of user e-mail addresses
 * for an Exchange server call.
 */
using System.Collections.Generic;

namespace DocuBoard.Contracts.ExchangeServer.RequestObjects
{
    public class ExchangeServerRequest
    {
        public virtual string UserName { get; set; }

        public virtual string Password { get; set; }

        public virtual string DomainName { get; set; }

        public virtual string ExchangeServiceUrl { get; set; }

        /// <summary>
        /// The Exchange version comes as text, so whoever reads it must convert it.
        /// </summary>
        public virtual string ExchangeVersionAsString { get; set; }

        public virtual IList<string> ActiveDirectoryUserEmailList { get; set; }

        public virtual string ExchangePowerShellUrl { get; set; }

        public virtual string ExchangePowerShellSchemaUrl { get; set; }

        public virtual bool IsAppendDomainWithUsername { get; set; }
    }
}
