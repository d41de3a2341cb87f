/*
 * Hosts the two-factor setup wizard for one application user: it keeps the user in AppUser and
 * builds a WizardHelper whose single page creates or resets the user's authenticator key through
 * the connector. The wizard is moved to that page before the constructor returns.
 */
using System.Windows;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Controls.Wizard;
using Bradefen.Data.WebServices.Administration;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmployeeManagement.TwoFactorAuthentication
{
    public class TwoFactorAuthenticationWizardViewModel : BindableBase
    {
        private AppUserDTO _appUser;

        public WizardHelperViewModel<TwoFactorAuthenticationWizardViewModel> WizardHelper { get; set; }

        public AppUserDTO AppUser
        {
            get => _appUser;
            set => SetProperty(ref _appUser, value);
        }

        public TwoFactorAuthenticationWizardViewModel(IEmployeeManagementConnector employeeManagementConnector, AppUserDTO appUser)
        {
            AppUser = appUser;

            // The helper receives this instance, and the page receives the connector directly,
            // because this class keeps no field for it.
            WizardHelper = new WizardHelperViewModel<TwoFactorAuthenticationWizardViewModel>(this)
            {
                Pages =
                {
                    new WizardPages.GoogleAuthenticatorViewModel(employeeManagementConnector),
                }
            };

            WizardHelper.NavigateToFirstPage();
        }
    }
}
