using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Administration.Connections;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The methods of the Bradefen web service. They are not implemented on the client: BradefenWebService
    /// reads a call written on this interface and sends it to the service.
    /// </summary>
    public partial interface IBradefenRestService
    {
        Task<Response<string>> Login(Request<LoginRequest> request);

        Task<Response<bool>> IsValidTicket(Request request);

        Task<Response<string>> GetWebserviceVersion(Request request);
    }
}
