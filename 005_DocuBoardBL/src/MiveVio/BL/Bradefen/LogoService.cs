using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen
{
    public partial class LogoService : ILogoService
    {
        public async Task<Result<LogoDTO>> GetLogo(GetLogosFilter data)
        {
            // Unlike the other services, no token is passed here. The filter is the only input to
            // the logo read.
            var response = await WithClient(c => c.LogoService.ReadLogoS(data));
            var result = response.CheckResponseMessage<TaldaLia.Bradefen.WebServices.Entities.Logos.LogoDTO, LogoDTO>();

            return result;
        }
    }
 }
