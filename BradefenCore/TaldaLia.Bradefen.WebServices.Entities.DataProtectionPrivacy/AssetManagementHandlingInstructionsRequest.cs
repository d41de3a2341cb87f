using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy
{
    public class AssetManagementHandlingInstructionsRequest
    {
        public Task<Response<AssetManagementHandlingInstructionsDTO>> Request()
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
