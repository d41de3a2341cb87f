using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The Backup and Active Directory settings calls; the settings types live in DocuBoard.DataObjects.
    /// </summary>
    public partial interface IBradefenRestService
    {
        Task<Response<T>> GetBackupSettings<T>(Request request);
        Task<Response> SaveOrUpdateBackupSettings<T>(Request<T> request);
        Task<Response<T>> GetActiveDirectorySettings<T>(Request request);
        Task<Response> SaveOrUpdateActiveDirectorySettings<T>(Request<T> request);
    }
}
