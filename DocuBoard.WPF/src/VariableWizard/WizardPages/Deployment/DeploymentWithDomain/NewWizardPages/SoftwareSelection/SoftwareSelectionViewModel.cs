/*
 * Wizard page that lets the user build a list of deployable packages and share it with the other
 * wizard pages. Packages are chosen in a modal SelectPackageViewModel dialog and appended, or
 * removed one at a time through SelectedPackage. After each change, PushWizardData wraps the list
 * in a new NewDeploymentWizardData and pushes it. Pushes from other pages supply the customer,
 * enable the page, and replace the list with the one carried in NewDeploymentWizardData, whose
 * devices, job and OUs are kept for the next push. When no wizard data exists yet, a customer push
 * must come before the first change, because the new job is built from the customer's I3D.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard.WizardData;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Bradefen.Data.WebServices.Accounts;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate.ConfigureJobTemplate.SelectPackage;
using System.Windows.Input;
using DevExpress.Mvvm.Native;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.NewWizardPages.SoftwareSelection
{
    public class SoftwareSelectionViewModel : VariableWizardPage
    {
        private readonly IWindowManager _windowManager;
        private BindableCollection<DeployablePackage> _addedPackages;
        private DeployablePackage _selectedPackage;
        /// <summary>
        /// The last wizard data received or pushed; it is reused so that devices, job and OUs carry
        /// over when only the package list changes.
        /// </summary>
        private NewDeploymentWizardData _wizardData;
        /// <summary>
        /// Set by a customer-selected push; read only when wizard data has to be built from
        /// scratch.
        /// </summary>
        private AccountSearchItemDTO _customer;
        public SoftwareSelectionViewModel() : base(new BitmapImage(ResourceLinks.NewPackage), LocalizedStrings.SoftwarepaketeAuswählen)
        {
            _windowManager = IoC.Get<IWindowManager>();
            AddedPackages = new BindableCollection<DeployablePackage>();
            InitializeCommands();
        }

        public ICommand AddSoftwareCommand { get; private set; }
        public ICommand RemoveSelectedSoftwareCommand { get; private set; }
        public DeployablePackage SelectedPackage
        {
            get { return _selectedPackage; }
            set
            {
                _selectedPackage = value;
                NotifyOfPropertyChange(() => SelectedPackage);
            }
        }

        public BindableCollection<DeployablePackage> AddedPackages
        {
            get { return _addedPackages; }
            set
            {
                _addedPackages = value;
                NotifyOfPropertyChange(() => AddedPackages);
            }
        }

        private void InitializeCommands()
        {
            AddSoftwareCommand = new AsyncCommand(AddSoftware);
            // The remove command can execute only while a package is selected.
            RemoveSelectedSoftwareCommand = new DelegateCommand(RemoveSelectedSoftware, CanRemoveSelectedSoftware);
        }

        private async Task AddSoftware()
        {
            var viewModel = IoC.Get<SelectPackageViewModel>();

            var windowSetting = WindowSettings.WithSize(600, 450, 500, 450);
            var result = await _windowManager.ShowDialogAsync(viewModel, settings: windowSetting);

            // The dialog result is a nullable bool; both false and null count as cancelled, so
            // nothing is added.
            if (result != true)
            {
                //abgebrochen

                return;
            }


            // Selected packages are converted and appended after the existing ones, with no
            // filtering against packages already in the list.
            AddedPackages.AddRange(viewModel.SelectedPackages.Select(DeployablePackage.Convert));
            PushWizardData();
        }

        private bool CanRemoveSelectedSoftware()
        {
            return SelectedPackage != null;
        }

        /// <summary>
        /// Removal calls PushWizardData, so other pages receive the updated package list.
        /// </summary>
        private void RemoveSelectedSoftware()
        {
            // SelectedPackage is non-null here because the command's can-execute check requires
            // it.
            AddedPackages.Remove(SelectedPackage);
            PushWizardData();
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected inventoryWizardPageCustomerSelected)
            {
                // Only the customer is taken from this push; the page is enabled further below.
                _customer = inventoryWizardPageCustomerSelected.Customer.Customer;
            }
            if (wizardData is NewDeploymentWizardData data)
            {
                _wizardData = data;

                // A new collection instance replaces the old one, so bindings pick up the list
                // through the AddedPackages change notification.
                AddedPackages = new BindableCollection<DeployablePackage>(data.SelectedDeployablePackages); ;

            }

            if (wizardData is InventoryWizardPageCustomerSelected)
            {
                // The page becomes enabled once a customer-selected push arrives.
                this.IsEnabled = true;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        private void PushWizardData()
        {
            // With no earlier wizard data, a new one is built with empty device and OU lists and a
            // job carrying the customer's I3D; this path relies on _customer having been set by an
            // earlier customer push.
            if (_wizardData == null)
            {
                _wizardData = new NewDeploymentWizardData(new System.Collections.Generic.List<DeploymentDevice>(), new PatchManagementDeployableJobDTO {CustomerI3D = _customer.I3D}, new DeploymentOus(new System.Collections.Generic.List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementApplicationShortDTO>(), new System.Collections.Generic.List<OrgUnit>(), new System.Collections.Generic.List<AdOrgUnit>()), AddedPackages.ToList());
            }
            else
            {
                // Everything except the package list is copied from the previous data; ToList
                // takes a snapshot, so later edits to AddedPackages do not change data that was
                // already pushed.
                _wizardData = new NewDeploymentWizardData(_wizardData.DeploymentDevices, _wizardData.Job, _wizardData.DeploymentOus, AddedPackages.ToList());
            }

            PushData(_wizardData);
        }
    }
}
