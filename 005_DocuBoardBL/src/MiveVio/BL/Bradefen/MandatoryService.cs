using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using TaldaLia.Bradefen.WebServices;
using TaldaLia.Bradefen.WebServices.Core;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.Mvvm.Util;

namespace DocuBoard.BL.Bradefen
{
    public partial class MandatoryService : IMandatoryService
    {
        public async Task<Result<byte[]>> GetLogoFromCurrentMandator()
        {
            // No mandator id is passed. The token is the only argument sent with this call.
            var response = await WithClient(c => c.MandatoryService.GetLogoFromCurrentMandator(Token));
            var result = response.CheckResponseMessage();

            return result;
        }

        public async Task<Result<MandatoryExtendedDTO>> SaveMandatoryExtended(MandatoryExtendedDTO mandatoryExtended)
        {
            // Unlike the logo read above, this call and the list read below pass no token.
            var response = await WithClient(c => c.MandatoryService.SaveMandatoryExtended(mandatoryExtended));
            // Source and target are the same type, so callers get the web-service entity type
            // back.
            var result = response.CheckResponseMessage<MandatoryExtendedDTO, MandatoryExtendedDTO>();

            return result;
        }

        public async Task<Result<List<MandatoryExtendedDTO>>> GetAllMandatoryExtended()
        {
            var response = await WithClient(c => c.MandatoryService.GetAllMandatoryExtendedS());
            var result = response.CheckResponseMessage<MandatoryExtendedDTO, MandatoryExtendedDTO>();

            return result;
        }
    }
}
