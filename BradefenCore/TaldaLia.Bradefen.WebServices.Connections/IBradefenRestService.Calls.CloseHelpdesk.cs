using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    public partial interface IBradefenRestService
    {
        Task<Response> CloseHelpdesk(Request<int> request);
    }
}
