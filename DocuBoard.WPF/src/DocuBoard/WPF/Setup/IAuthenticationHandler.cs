/*
 * Checks user rights and licenses. The builder-style setters return the handler, so required
 * rights and licenses can be configured in one chain before the check methods and flags evaluate
 * them.
 */
using System.Threading.Tasks;
using Bradefen.Interfaces.Administration.Logins;
using DocuBoard.Common.Helper;

namespace DocuBoard.WPF.Setup
{
    public interface IAuthenticationHandler
    {
        Task<bool> HasRight();
        Task ThrowIfRightIsMissing(int right, string rightName);
        /// <summary>
        /// Optional arguments control whether a message box is shown, a display name for the right,
        /// and a forced reload. The outcome comes back as a Result rather than a bool.
        /// </summary>
        Task<Result> HasRight(int right, bool withMessageBox = false, string rightName = null, bool forceReload = false);

        IAuthenticationHandler AllRightsRequired(bool allRightsRequired);
        IAuthenticationHandler SetRequiredRights(params int[] requiredRights);
        IAuthenticationHandler AllLicensesRequired(bool allLicensesRequired);
        IAuthenticationHandler SetRequiredLicenses(params ApplicationKind[] requiredLicenses);

        bool CheckLicense(System.Guid license);
        bool HasSpecificLicense(params ApplicationKind[] licensesToValidate);

        void RefreshLicenseCheck();

        IAuthenticationHandler ThrowOnMissingLicense { get; }
        bool HasLicense { get; }
        bool UserHasRight { get; }
    }
}
