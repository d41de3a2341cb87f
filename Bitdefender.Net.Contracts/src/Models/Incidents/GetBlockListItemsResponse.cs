/*
 * Closed response type that wraps a paged result of block-list items and adds no members.
 */
using Bitdefender.Net.Contracts.Responses;
using Bitdefender.Net.Contracts.Results;

namespace Bitdefender.Net.Contracts.Models.Incidents
{
    public class GetBlockListItemsResponse : BitdefenderResponse<PagedResult<BlockListItem>>
    {
    }
}
