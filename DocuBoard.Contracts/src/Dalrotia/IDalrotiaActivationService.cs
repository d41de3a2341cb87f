using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities.Dalrotia;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Dalrotia
{
    /// <summary>
    /// Activates Dalrotia using an activation code and an email address, both passed as strings.
    /// </summary>
    public interface IDalrotiaActivationService
    {
        /// <summary>
        /// Aktiviert Dalrotia mit dem angegebenen Aktivierungscode
        /// </summary>
        Task<Result<ActivateDalrotiaByKeyResponse>> ActivateDalrotiaByKey(string activationCode, string activationEmail);
    }
}
