/*
 * Three calls to the web service, each sent through the shared ConnectionGenericRestfulService
 * instance and returned as a Result. Each method builds its request body with GetRequestBody,
 * passes it to CallAsync, then converts the answer: ToSingleResult for one value, ToResult for a
 * list. The methods keep no state of their own and need no call order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using TaldaLia.Bradefen.WebServices;
using TaldaLia.Bradefen.WebServices.Core;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    public partial class MandatoryService : IMandatoryService
    {
        public async Task<Result<byte[]>> GetLogoFromCurrentMandator()
        {
            // No mandator id is passed. The token is the only argument sent with this call.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetLogoFromCurrentMandator(ConnectionGenericRestfulService.GetRequestBody()));
            return response.ToSingleResult();
        }

        public async Task<Result<MandatoryExtendedDTO>> SaveMandatoryExtended(MandatoryExtendedDTO mandatoryExtended)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveMandatoryExtended(ConnectionGenericRestfulService.GetRequestBody(mandatoryExtended)));
            // The saved record comes back as one value, so ToSingleResult converts it.
            return response.ToSingleResult();
        }

        public async Task<Result<List<MandatoryExtendedDTO>>> GetAllMandatoryExtended()
        {
            // As with the logo read, GetRequestBody gets no argument here, and the list answer
            // goes through ToResult.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetAllMandatoryExtended(ConnectionGenericRestfulService.GetRequestBody()));
            return response.ToResult();
        }
    }
}
