/*
 * Builds the tab list of a customer dashboard as a Caliburn conductor that keeps one tab active.
 * Initialize stores the customer id, the name and whether the login kind is other than
 * WebLoginType.TfaLogin, then calls InitializeTabs. InitializeTabs resolves each tab's view model
 * from IoC, passes it the customer id and appends it to Items. The order of the appends is the
 * order of the tabs. Some tabs depend on the login kind or on locally stored settings.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Extensions;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Views.Bitlocker;
using DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Pleasant;
using DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Security;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.UI;
using Bradefen.Interfaces.Administration.Connections;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public class DashboardMainViewModel : Conductor<Screen>.Collection.OneActive
	{
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private int _customerI3D;
        /// <summary>
        /// True unless TicketManager.LoginKind is TfaLogin; it decides whether the document and
        /// license management tabs are added.
        /// </summary>
        private bool _customerLogin;
        private string _customerName;
        private PleasantPasswordServerConnectionSetting _pleasantServerConnectionSetting;

        public DashboardMainViewModel(ILocalInformationStorageService localInformationStorageService)
        {
            _localInformationStorageService = localInformationStorageService;
        }

        public async Task Initialize(int customerI3D, string customerName)
        {
            // A customer id of 0 adds no tabs and leaves the stored fields untouched.
            if (customerI3D == 0)
            {
                return;
            }

            _customerName = customerName;
            _customerI3D = customerI3D;
            _customerLogin = TicketManager.LoginKind != WebLoginType.TfaLogin;
            await InitializeTabs();
        }

        private async Task InitializeTabs()
        {
            var securityVm = IoC.Get<SecurityDashboardViewModel>();
            // The security task is started here and awaited only at the end, so the remaining tabs
            // are created and added while it runs; an exception from it surfaces from Initialize.
            var initSecurity = securityVm.Initialize(_customerI3D);
            Items.Add(securityVm);

            var customerDashboardViewModel = IoC.Get<CustomerDashboardViewModel>();
            customerDashboardViewModel.Initialize(_customerI3D);
            Items.Add(customerDashboardViewModel);

            var softwareDashboardViewModel = IoC.Get<SoftwareDashboardViewModel>();
            softwareDashboardViewModel.Initialize(_customerI3D);
            Items.Add(softwareDashboardViewModel);

            var patchDashboardViewModel = IoC.Get<PatchDashboardViewModel>();
            patchDashboardViewModel.Initialize(_customerI3D, true);
            Items.Add(patchDashboardViewModel);

            // A second PatchDashboardViewModel tab, initialized with false where the previous one
            // got true.
            var driverupdateDashboardViewModel = IoC.Get<PatchDashboardViewModel>();
            driverupdateDashboardViewModel.Initialize(_customerI3D, false);
            Items.Add(driverupdateDashboardViewModel);

            var licensesDashboardViewModel = IoC.Get<LicensesDashboardViewModel>();
            licensesDashboardViewModel.Initialize(_customerI3D);
            Items.Add(licensesDashboardViewModel);

            // These two tabs appear only for logins other than TfaLogin, placed between the
            // licenses and network scan tabs.
            if (_customerLogin)
            {
                var documentDashboardViewModel = IoC.Get<DocumentDashboardViewModel>();
                documentDashboardViewModel.Initialize(_customerI3D);
                Items.Add(documentDashboardViewModel);

                var licenseManagementDashboardViewModel = IoC.Get<LicenseManagementDashboardViewModel>();
                licenseManagementDashboardViewModel.Initialize(_customerI3D);
                Items.Add(licenseManagementDashboardViewModel);
            }

            var networkscanDashboardViewModel = IoC.Get<NetworkscanDashboardViewModel>();
            networkscanDashboardViewModel.Initialize(_customerI3D);
            Items.Add(networkscanDashboardViewModel);
            
            // The Pleasant tab is added only when stored settings exist and have the integration
            // activated; a null result from storage just skips it.
            _pleasantServerConnectionSetting = _localInformationStorageService.LoadLocalInformation<PleasantPasswordServerConnectionSetting>();
            if(_pleasantServerConnectionSetting != null && _pleasantServerConnectionSetting.PleasantPasswordIntegrationActivated)
            {
                var pleasantView = IoC.Get<PleasantPasswordDashboardViewModel>();
                // The main view model is assigned before Initialize, which receives the settings,
                // the customer name and the id.
                pleasantView.PleasantMainViewModel = IoC.Get<PleasantMainViewModel>();
                pleasantView.Initialize(_pleasantServerConnectionSetting, _customerName, _customerI3D);
                Items.Add(pleasantView);
            }

	        var bitlockerVm = IoC.Get<BitlockerManagementViewModel>();
	        bitlockerVm.Initialize(_customerI3D);
			Items.Add(bitlockerVm);

            // Task.WhenAll over the single security task behaves like awaiting that task directly.
            await Task.WhenAll(initSecurity);
        }
    }
}
