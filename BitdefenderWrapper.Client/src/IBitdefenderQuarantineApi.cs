/*
 * Declares one asynchronous query for quarantine items.
 */
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Responses.Models;

namespace BitdefenderWrapper.Client
{
	public interface IBitdefenderQuarantineApi
	{
		/// <summary>
		/// Every argument defaults to null, so the company, endpoint, paging and filters may each
		/// be omitted.
		/// </summary>
		Task<GetQuarantineItemsListResponse> GetQuarantineItemsList(
			string companyId = null, string endpointId = null,
			int? page = null, int? perPage = null, QuarantineFilters filters = null);
	}
}
