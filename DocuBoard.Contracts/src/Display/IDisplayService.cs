/*
 * One async, cancellable lookup of monitor details for the machine at an IP address, using domain
 * admin credentials.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.Contracts.Display
{
    public interface IDisplayService
    {
        Task<Result<IList<AssetManagementMonitorDTO>>> GetDisplayDetails(DomainAdminCredentials credentials, string ipAddress, CancellationToken token);
    }
}
