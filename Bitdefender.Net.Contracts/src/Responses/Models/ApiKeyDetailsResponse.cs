/*
 * Binds the response envelope's result to the API key details model.
 */
using Bitdefender.Net.Contracts.Models.General;

namespace Bitdefender.Net.Contracts.Responses.Models
{
    public class ApiKeyDetailsResponse : BitdefenderResponse<ApiKeyDetails>
    {
    }
}
