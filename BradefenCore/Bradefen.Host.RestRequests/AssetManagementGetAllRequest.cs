using Bradefen.Host.Messages;

namespace Bradefen.Host.RestRequests
{
    public class AssetManagementGetAllRequest : Request
    {
        public int CustomerId { get; set; }

        public int SqlServerId { get; set; }

        public int SqlInstanceId { get; set; }
    }
}
