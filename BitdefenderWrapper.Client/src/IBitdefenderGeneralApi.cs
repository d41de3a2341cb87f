/*
 * Declares general calls: reading the details of the API key, and generating an email verification
 * code. The code can be requested either from a parameter object or from an email address and a
 * purpose.
 */
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Params;
using Bitdefender.Net.Contracts.Responses;
using Bitdefender.Net.Contracts.Responses.Models;

namespace BitdefenderWrapper.Client
{
    public interface IBitdefenderGeneralApi
    {
        Task<ApiKeyDetailsResponse> GetApiKeyDetails();

        Task<BitdefenderResponse> GenerateEmailVerificationCode(EmailVerificationParams @params);

        Task<BitdefenderResponse> GenerateEmailVerificationCode(string email, EmailVerificationPurpose purpose);
    }
}
