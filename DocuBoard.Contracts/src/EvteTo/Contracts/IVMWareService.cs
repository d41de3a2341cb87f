/*
 * Declares asynchronous operations that scan an IP range for EvteTo hosts, test a login and read
 * virtual machine details from one host or through a vCenter. All four take a progress sink and a
 * cancellation token. The scan and the login test report a string with an int, the same shape
 * IVariableWizardTaskResult.UpdateWorkingStateFromIResult returns, while the two detail reads
 * report plain strings.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.EvteTo.Contracts
{
    /// <summary>
    /// Contract for finding EvteTo hosts and reading their virtual machines.
    /// </summary>
    public interface IVMWareService
    {
        Task<IList<string>> SearchEvteToServersThroughIpRangeAsync(string ipFrom, string ipTo,
            IProgress<Tuple<string, int>> progress, CancellationToken token);

        Task<bool> TestConnection(string ipAddress, string username, string password,
            IProgress<Tuple<string, int>> progress, CancellationToken token);

        Task<AssetManagementVMHostDTO> GetVMMachineDetailsAsync(string ipAddress, string username, string password,
            IProgress<string> progress, CancellationToken token);

        /// <summary>
        /// Unlike the single-host read, this one wraps its host list in a Result, so a failure is
        /// carried as a value and not only by the task.
        /// </summary>
        Task<Result<List<AssetManagementVMHostDTO>>> GetVMMachineDetailsByVCenterAsync(string ipAddress, string username, string password,
            IProgress<string> progress, CancellationToken token);
    }
}
