/*
 * Binds the response envelope's result to the company details model.
 */
using Bitdefender.Net.Contracts.Models.Companies;

namespace Bitdefender.Net.Contracts.Responses.Models;

public class CompanyDetailsResponse : BitdefenderResponse<CompanyDetails>
{
}
