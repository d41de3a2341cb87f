/*
 * Response envelope whose result is one page of items of any type.
 */
using Bitdefender.Net.Contracts.Results;

namespace Bitdefender.Net.Contracts.Responses.Models
{
    public class GetPagedListResponse<TItem> : BitdefenderResponse<PagedResult<TItem>>
    {
    }
}
