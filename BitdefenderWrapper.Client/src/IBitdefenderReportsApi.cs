/*
 * Declares asynchronous report calls, a paged report list and download links, each taking one
 * parameter object instead of separate arguments.
 */
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Models.Reports;
using Bitdefender.Net.Contracts.Params.Reports;
using Bitdefender.Net.Contracts.Responses.Models;

namespace BitdefenderWrapper.Client
{
	public interface IBitdefenderReportsApi
	{
		Task<GetPagedListResponse<BitdefenderReport>> GetReportsList(GetReportsListParams getParams);
		Task<DownloadLinksResponse> GetDownloadLinks(GetDownloadLinksParams getParams);
	}
}
