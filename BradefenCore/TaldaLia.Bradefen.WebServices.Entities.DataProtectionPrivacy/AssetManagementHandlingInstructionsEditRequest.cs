using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy
{
    public class AssetManagementHandlingInstructionsEditRequest
    {
    }
}
