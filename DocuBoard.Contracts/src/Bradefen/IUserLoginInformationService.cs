using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// The logged-on user's login information.
    /// </summary>
    public interface IUserLoginInformationService
    {
        /// <summary>
        /// Sets a new password for the logged-on user.
        /// </summary>
        Task<Result> UpdatePassword(string newPassword);
    }
}
