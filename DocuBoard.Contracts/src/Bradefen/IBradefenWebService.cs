/*
 * Declares asynchronous checks and setup calls for the web service: config database availability
 * and creation, the hotline master key, and reads of the service version and product id, each
 * wrapped in a Result.
 */
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Repositories.Administration.BradefenConfigDb;
using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IBradefenWebService
    {
        Task<Result<BradefenConfigDbResult>> IsBradefenConfigDbAvailable();

        Task<Result<BradefenConfigDbResult>> CreateBradefenConfigDb(CreateBradefenConfigDbRequest request);

        /// <summary>
        /// The key's presence comes back as a Result&lt;bool&gt;, separate from
        /// SetHotlineMasterKey, which returns no payload.
        /// </summary>
        Task<Result<bool>> IsHotlineMasterKeyAvailable();

        Task<Result> SetHotlineMasterKey(string masterKey);

        Task<Result<string>> GetWebServiceVersion();

        Task<Result<string>> GetProductId();
    }
}
