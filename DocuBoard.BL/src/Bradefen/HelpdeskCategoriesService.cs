/*
 * Fetches the active helpdesk categories from the remote web service, authenticated by the shared
 * ticket, and returns the response to callers as a Result.
 */
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public class HelpdeskCategoriesService: IHelpdeskCategoriesService
	{
        public async Task<Result<List<BradefenConnectionHelpdeskCategoryDTO>>> GetHelpdeskCategories()
		{
			// No content type is given, and the default token can never be cancelled, so the
			// caller cannot abort this request once it starts.
			Response<BradefenConnectionHelpdeskCategoryDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<BradefenConnectionHelpdeskCategoryDTO>>(service => service.GetActiveHelpdeskCategories(new Request
			{
				Ticket = TicketManager.Ticket
			}), (ContentType)null, default(CancellationToken));
			// The response is not checked here; converting it is left entirely to ToResult.
			return response.ToResult();
		}
	}
}
