using System;
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Params.Licensing;
using Bitdefender.Net.Contracts.Responses;
using Bitdefender.Net.Contracts.Results;
using BitdefenderWrapper.Client.Data;

namespace BitdefenderWrapper.Client
{
    /// <summary>
    /// The licensing calls that answer with a plain result or none: an API error answer is thrown
    /// as an exception carrying the API message.
    /// </summary>
    public partial class BitdefenderApiClient
    {
        public async Task<GetMonthlyUsageResult> GetMonthlyUsage(GetMonthlyUsageParams getParams)
        {
            var response = await SendRequest<BitdefenderResponse<GetMonthlyUsageResult>>(GravityZoneApiEndpoint.Licensing, "getMonthlyUsage", getParams);
            if (response.Error != null)
                throw new Exception(response.Error.Message);
            return response.Result;
        }

        public async Task AddProductKey(AddProductKeyParams addParams)
        {
            var response = await SendRequest<BitdefenderBaseResponse>(GravityZoneApiEndpoint.Licensing, "addProductKey", addParams);
            if (response.Error != null)
                throw new Exception(response.Error.Message);
        }
    }
}
