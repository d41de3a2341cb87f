using System.Threading.Tasks;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter
{
    public static class AssetManagementRequest
    {
    }
}
