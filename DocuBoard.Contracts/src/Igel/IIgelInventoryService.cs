using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.Igel.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Igel
{
    public interface IIgelInventoryService
    {
        /// <summary>
        /// Get all igel devices
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="database"></param>
        /// <returns></returns>
        Task<Result<IList<AssetManagementIgelClient>>> GetAssetManagementIgelClients(string domain, string username, string password, BackupDatabase database);
    }
}
