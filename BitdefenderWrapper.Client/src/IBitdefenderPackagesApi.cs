/*
 * Declares asynchronous package calls: a paged package list, installation links, and details for
 * one package.
 */
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Models.Packages;
using Bitdefender.Net.Contracts.Responses;
using Bitdefender.Net.Contracts.Results;

namespace BitdefenderWrapper.Client
{
    public interface IBitdefenderPackagesApi
    {
        /// <summary>
        /// Every argument defaults to null, so callers may omit any of them.
        /// </summary>
        Task<BitdefenderResponse<PagedResult<PackageItem>>> GetPackagesList(string companyId = null,  int? page = null, int? perPage = null);
        Task<BitdefenderInstallationResponse> GetInstallationLinks(string companyId = null, string packageName = null, int? ringId = null);
        /// <summary>
        /// Unlike the other calls, this one has no default for its argument.
        /// </summary>
        Task<BitdefenderResponse<PackageDetailsResult>> GetPackageDetails(string packageId);
    }
}
