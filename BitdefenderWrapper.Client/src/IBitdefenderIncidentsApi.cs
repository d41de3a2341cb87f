/*
 * Declares one incidents call, which fetches block list items for the given parameters.
 */
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Models.Incidents;
using Bitdefender.Net.Contracts.Params.Incidents;

namespace BitdefenderWrapper.Client
{
    public interface IBitdefenderIncidentsApi
    {
        Task<GetBlockListItemsResponse> GetBlockListItems(GetBlockListItemsParams getParams);
    }
}
