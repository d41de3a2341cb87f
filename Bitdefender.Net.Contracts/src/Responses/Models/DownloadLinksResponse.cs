/*
 * Binds the response envelope's result to the report download links model.
 */
using Bitdefender.Net.Contracts.Models.Reports;

namespace Bitdefender.Net.Contracts.Responses.Models
{
    public class DownloadLinksResponse : BitdefenderResponse<DownloadLinksResult>
    {
    }
}
