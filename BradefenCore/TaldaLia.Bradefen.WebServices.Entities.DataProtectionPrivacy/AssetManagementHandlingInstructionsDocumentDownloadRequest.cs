using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy
{
    public class AssetManagementHandlingInstructionsDocumentDownloadRequest
    {
        public Task<Response<byte[]>> Request()
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
