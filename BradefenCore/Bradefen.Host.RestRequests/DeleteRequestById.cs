using Bradefen.Host.Messages;

namespace Bradefen.Host.RestRequests
{
    public class DeleteRequestById : Request
    {
    }
}
