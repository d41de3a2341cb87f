using Bradefen.Host.Messages;

namespace Bradefen.Host.RestRequests
{
    public class GetAssetManagementDeviceByIdentifierRequest : Request
    {
        public int CustomerI3D { get; set; }

        public string SortOrderColumn { get; set; }

        public string SearchValue { get; set; }

        public bool TpmModuleOnly { get; set; }
    }
}
