using Bitdefender.Net.Contracts.Results;

namespace Bitdefender.Net.Contracts.Responses.Models
{
    public class GetQuarantineItemsListResponse : BitdefenderResponse<PagedResult<QuarantineItem>>
    {
    }
}
