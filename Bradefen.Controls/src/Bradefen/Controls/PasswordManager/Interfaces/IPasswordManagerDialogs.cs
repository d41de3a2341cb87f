/*
 * Declares one method per password manager dialog, and each method takes the view model that
 * drives that dialog. Methods returning bool give the caller a yes/no outcome from the dialog. The
 * void methods return nothing to act on.
 */
using Bradefen.Controls.Properties;
using Bradefen.Controls.PasswordManager.ViewModels;
using Bradefen.Controls.PasswordManager.Dialogs;

namespace Bradefen.Controls.PasswordManager.Interfaces
{
    public interface IPasswordManagerDialogs
    {
        void ShowPasswordGeneratorView(PasswordGeneratorViewModel passwordGeneratorViewModel);

        bool ShowLogCommentView(LogCommentViewModel logCommentViewModel);

        /// <summary>
        /// item is annotated CanBeNull, so implementations must accept a null second argument.
        /// </summary>
        void ShowRDPView(RDPViewModel rdpViewModel, [CanBeNull] object item);
        void ShowVPNAccessManagementView(VPNAccessManagementViewModel vpnAccessManagementViewModel);

        bool ShowVPNAccessSelectionView(VPNAccessSelectionViewModel vpnAccessSelectionViewModel);

        bool ShowTwoFactorAuthentificationView(TwoFactorAuthentificationViewModel twoFactorAuthentificationViewModel);

        void ShowGuidelineManagementView(GuidelineManagementViewModel guidelineManagementViewModel);

        void ShowAccessAreaManagementView(AccessAreaManagementViewModel accessAreaManagementViewModel);

        void ShowSSHView(SSHViewModel sshViewModel);
        bool ShowAssignCategoriesView(AssignCategoriesViewModel assignCategoriesViewModel);
        bool ShowAssignEmployeesView(AssignEmployeesViewModel assignEmployeesViewModel);
        bool ShowSearchAccountView(SearchAccountViewModel searchAccountViewModel);

        void ShowExportCustomerAccessDataView(ExportCustomerAccessDataViewModel exportCustomerAccessDataViewModel);
    }
}
