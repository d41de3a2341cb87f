using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.HyperV.Contracts
{
    /// <summary>
    /// Hyper-V discovery and detail lookup take credentials per call instead of holding them on the
    /// service.
    /// </summary>
    public interface IHyperVService
    {
        /// <summary>
        /// SearchHyperVServersThroughIpRange() method is to find hyper v list by using an ip range
        /// </summary>
        /// <param name="ipFrom"></param>
        /// <param name="ipTo"></param>
        Task<IList<string>> SearchHyperVServersThroughIpRangeAsync(string ipFrom, string ipTo, string domain, string username, string password, IProgress<string> progress, CancellationToken token);

        /// <summary>
        /// GetHyperMachineDetail() method will be to find Hyper V Machine details.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="domain"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        Task<Result<AssetManagementHVSystemServiceDTO>> GetHyperVMachineDetailsAsync(string ipAddress, string domain, string username, string password, IProgress<string> progress, CancellationToken token);
    }
}
