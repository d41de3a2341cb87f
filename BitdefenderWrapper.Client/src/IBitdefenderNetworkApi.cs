/*
 * Declares one network call, which returns the inventory items matching the given parameters.
 */
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Params.Network;
using Bitdefender.Net.Contracts.Results;

namespace BitdefenderWrapper.Client
{
    public interface IBitdefenderNetworkApi
    {
        Task<GetNetworkInventoryItemsResponse> GetNetworkInventoryItems(GetNetworkInventoryItemsParams getParams);
    }
}
