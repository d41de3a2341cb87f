/*
 * Network inventory results extend the common page shape with a hasMoreRecords flag, and the
 * matching response envelope carries that page as its result.
 */
using Bitdefender.Net.Contracts.Responses;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Results
{
    public class GetNetworkInventoryItemsResult : PagedResult<Bitdefender.Net.Contracts.Models.Network.NetworkInventoryItem>
    {
        [JsonProperty("hasMoreRecords")]
        public bool HasMoreRecords { get; set; }
    }

    public class GetNetworkInventoryItemsResponse : BitdefenderResponse<GetNetworkInventoryItemsResult>
    {
    }
}
