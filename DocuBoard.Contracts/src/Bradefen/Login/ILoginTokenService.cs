using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using Bradefen.Interfaces.Monitoring.PermanentToken;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Login
{
    /// <summary>
    /// Contract for the LoginToken service.
    /// </summary>
    public interface ILoginTokenService
    {
        #region LoginToken

        /// <summary>
        /// Generates a new installation token.
        /// </summary>
        Task<Result<string>> GenerateNewInstallationToken(GenerateNewInstallationTokenRequest request);

        /// <summary>
        /// Request to get the information of installation tokens.
        /// </summary>
        Task<Result<List<InstallationTokenInfoDTO>>> GetInstallationTokens(InstallationTokenFilter request);

        /// <summary>
        /// Updates an installation token.
        /// </summary>
        Task<Result> UpdateInstallationToken(InstallationTokenInfoDTO token);

        #endregion
    }
}
