/*
 * Loads the customer administration settings from IAppGroupCustomerAdministrationService into a
 * bound property. The constructor configures the injected authentication handler with two required
 * license kinds. It exposes the handler returned by SetRequiredLicenses for the view. Initialize
 * must be called to fill CustomerAdministrationSettings, and it runs inside a loading scope that
 * shows a localized message.
 */
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
using Bradefen.Interfaces.Administration.Logins;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.General;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.CustomerAdministration
{
    public class CustomerAdministrationSettingsViewModel : BaseViewModel
    {
        private readonly IAppGroupCustomerAdministrationService _appGroupCustomerAdministrationService;

        public CustomerAdministrationSettingsViewModel(IAppGroupCustomerAdministrationService appGroupCustomerAdministrationService, IAuthenticationHandler authenticationHandler)
        {
            _appGroupCustomerAdministrationService = appGroupCustomerAdministrationService;

            // The property stores the value SetRequiredLicenses returns, not the injected
            // parameter directly.
            AuthenticationHandler = authenticationHandler.SetRequiredLicenses(
                ApplicationKind.BrimevanMonitoring,
                ApplicationKind.BrimevanPro);
        }

        public IAuthenticationHandler AuthenticationHandler { get; }

        private CustomerAdministrationSettingsDTO _customerAdministrationSettings;
        public CustomerAdministrationSettingsDTO CustomerAdministrationSettings
        {
            get { return _customerAdministrationSettings; }
            set { _ = Set(ref _customerAdministrationSettings, value); }
        }

        public async Task Initialize()
        {
            // The loading scope stays active until the service call and assignment finish,
            // including the early return on failure.
            using (this.Loading(LocalizedStrings.CustomerAdministrationSettingsViewModel_Initialize_Lade_Kundenadminstationseinstellungen____))
            {
                var result = await _appGroupCustomerAdministrationService.GetCustomerAdministrationSettings();

                // On failure the property keeps its previous value, which is null before the first
                // successful load.
                if (!result.IsSuccess)
                {
                    return;
                }

                CustomerAdministrationSettings = result.Data;
            }
        }
    }
}
