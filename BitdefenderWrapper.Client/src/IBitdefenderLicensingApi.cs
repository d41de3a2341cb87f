/*
 * Declares licensing calls for monthly usage, license information and adding a product key.
 * License information can be requested with a parameter object, or with a company ID and an
 * optional flag for returning all products. Adding a key returns no result value.
 */
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Params.Licensing;
using Bitdefender.Net.Contracts.Results;

namespace BitdefenderWrapper.Client
{
    public interface IBitdefenderLicensingApi
    {
        Task<GetMonthlyUsageResult> GetMonthlyUsage(GetMonthlyUsageParams getParams);

        Task<Bitdefender.Net.Contracts.Responses.BitdefenderResponse<Bitdefender.Net.Contracts.Models.Licensing.LicenseInformation>> GetLicenseInfo(GetLicenseInfoParams getParams);

        Task<Bitdefender.Net.Contracts.Responses.BitdefenderResponse<Bitdefender.Net.Contracts.Models.Licensing.LicenseInformation>> GetLicenseInfo(string companyId, bool? returnAllProducts = null);

        Task AddProductKey(AddProductKeyParams addParams);
    }
}
