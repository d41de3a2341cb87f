using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.ExchangeServer.Contracts
{
    /// <summary>
    /// Contract for Exchange discovery and inventory over PowerShell.
    /// </summary>
    public interface IExchangePowerShellService
    {
        /// <summary>
        /// Returns host names without a Result, so failures reach the caller only as exceptions.
        /// </summary>
        IList<string> GetExchangeServerInNetwork(string domain, string username, string password);

        /// <summary>
        /// Synchronous despite taking a progress callback and a cancellation token.
        /// </summary>
        Result<IList<AssetManagementExServerDTO>> GetExchangeServerDetails(string hostName, string domain, string uName, string pwd, IProgress<string> progress, CancellationToken token);

        /// <summary>
        /// Testing the connection with the target server, by setting up a PS Runspace and invoking test-cmdlet: Get-User -ResultSize 1
        /// </summary>
        /// <param name="hostname"></param>
        Task<Result> TestExchangeServerConnection(string hostname);
    }
}
