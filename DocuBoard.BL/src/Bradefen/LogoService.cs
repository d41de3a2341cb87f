/*
 * Fetches a logo from the Bradefen web service through the shared ConnectionGenericRestfulService
 * instance and returns it as a single-item Result.
 */
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    public partial class LogoService : ILogoService
    {
        public async Task<Result<LogoDTO>> GetLogo(GetLogosFilter data)
        {
            // Unlike the other calls in these services, the filter goes to GetLogos as is, without
            // GetRequestBody wrapping.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetLogos(data));
            var result = response.ToSingleResult();

            return result;
        }
    }
 }
