/*
 * Declares company lifecycle operations: create, update details, suspend, activate, delete and
 * read details. Delete and read take a company reference, and suspend and activate take action
 * parameters. Update, suspend, activate and delete return only a base status response.
 */
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Params;
using Bitdefender.Net.Contracts.Params.Companies;
using Bitdefender.Net.Contracts.Responses;
using Bitdefender.Net.Contracts.Responses.Models;

namespace BitdefenderWrapper.Client
{
    public interface IBitdefenderCompanyApi
    {
        Task<BitdefenderCreateResponse> CreateCompany(CreateCompanyParams create);

        Task<BitdefenderBaseResponse> DeleteCompany(CompanyRefParams @params);

        Task<BitdefenderBaseResponse> UpdateCompanyDetails(UpdateCompanyDetailsParams update);

        Task<BitdefenderBaseResponse> SuspendCompany(CompanyActionParams @params);

        Task<BitdefenderBaseResponse> ActivateCompany(CompanyActionParams @params);

        Task<CompanyDetailsResponse> GetCompanyDetails(CompanyRefParams @params);
    }
}
