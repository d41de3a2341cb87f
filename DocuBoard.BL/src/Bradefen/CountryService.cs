/*
 * Fetches the active countries from the Bradefen web service and returns them as a Result-wrapped
 * list of CountryDTO, fulfilling ICountryService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.MasterData;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using TaldaLia.Bradefen.WebServices.Connections;

namespace DocuBoard.BL.Bradefen
{
    public class CountryService : ICountryService
    {
        public async Task<Result<List<CountryDTO>>> GetActiveCountries()
        {
            // Uses the shared ConnectionGenericRestfulService singleton instead of creating a
            // client for each call.
            var bradefenResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync<global::Bradefen.Host.Messages.Response<CountryDTO>>(s => s.GetActiveCountries(
                    new global::Bradefen.Host.Messages.Request
                    {
                        // The request carries only the current TicketManager.Ticket, with no
                        // filter parameters.
                        Ticket = DocuBoard.Common.Extensions.TicketManager.Ticket
                    }));

            // ToResult converts the web-service response into the Result type this method returns.
            var bradefenResponseNew = bradefenResponse.ToResult();

            return bradefenResponseNew;
        }
    }
}
