/*
 * A wizard page where the installation kind is chosen, starting with rule-based installation. It
 * can also open a dialog to edit deployment rules. It learns the customer from data pushed by
 * another wizard page, and the rules command does nothing until that has happened.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.CustomerRules;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ChooseInstallationKind
{
    public class ChooseInstallationKindViewModel : VariableWizardPage
    {
        private readonly IWindowManager _windowManager;
        private DeploymentInstallationKind _installationKind;
        private CustomerWithOrder _userSelectedCustomer;

        public ChooseInstallationKindViewModel(IWindowManager windowManager) : base(new BitmapImage(ResourceLinks.Deployment), LocalizedStrings.DalrotiaConfigurationWizardView_Installationsart)
        {
            _windowManager = windowManager;
            InstallationKind = DeploymentInstallationKind.RuleBased;
            EditRulesCommand = new DelegateCommand(EditRules);
        }

        public ICommand EditRulesCommand { get; }

        public DeploymentInstallationKind InstallationKind
        {
            get => _installationKind;
            set
            {
                _installationKind = value;
                NotifyOfPropertyChange(() => InstallationKind);
            }
        }

        private void EditRules()
        {
            // The dialog needs a customer, so it is not opened before one has been pushed.
            if (_userSelectedCustomer == null) return;
            var vm = IoC.Get<DeploymentRuleConfigurationViewModel>();

            // Initialize is not awaited, so the dialog may open while the rules are still loading.
            vm.Initialize(_userSelectedCustomer.Customer.I3D).Forget();

            var r = WindowSettings.WithSize(1200, 742, 100, 618);
            // The dialog task is not awaited, so EditRules returns before the dialog closes.
            _windowManager.ShowDialogAsync(vm, settings: r);
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Only customer-selection data is kept here, and every push still goes on to the base
            // class.
            if (wizardData is InventoryWizardPageCustomerSelected wizardPageCustomerSelected)
                _userSelectedCustomer = wizardPageCustomerSelected.Customer;
            base.OnOtherPagePushData(sender, wizardData);
        }
    }
}
