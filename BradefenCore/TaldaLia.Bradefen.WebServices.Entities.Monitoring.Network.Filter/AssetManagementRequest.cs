using System.Threading.Tasks;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter
{
    public static class AssetManagementRequest
    {
        public static Task Delete(AssetManagementPublicNetworkIPFilter filter)
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
