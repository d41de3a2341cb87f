using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Data.WebServices.DocuBoard;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The article assignment calls and the generic API, which runs the operation named by <c>method</c> with the named parameter.
    /// </summary>
    public partial interface IBradefenRestService
    {
        Task<Response> CallGenericApi(RequestParameter parameter, string method, string ticket);
        Task<Response<T>> CallGenericApi<T>(RequestParameter parameter, string method, string ticket);
        Task<Response> DeleteAssetManagementArticleAssignment(Request<List<int>> request);
        Task<Response<AssetManagementArticleAssignmentDTO>> SaveOrUpdateAssetManagementArticleAssignment(Request<List<AssetManagementArticleAssignmentDTO>> request);
    }
}
