/*
 * Combines two group filters for the deployment wizard, one over Active Directory units and one
 * over organizational units, behind a single view model. Both children are created in the
 * constructor, and their FilterDependencyChanged events are re-raised from this object so
 * listeners subscribe once. Initialize loads both for a customer and device list, and CurrentView
 * decides which child answers IsFilterMatchDevice.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView.ActiveDirectory;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView.OrganizationalUnit;
using GroupActiveDirectoryViewModel = DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView.ActiveDirectory.GroupActiveDirectoryViewModel;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView {
    public class DeploymentGroupViewModel : Screen {
        private DeploymentGroupViewType _currentView;
        private IDeploymentGroupView _groupActiveDirectoryViewModel;
        private IDeploymentGroupView _groupOrganizationalUnitViewModel;

        /// <summary>
        /// Create group view
        /// </summary>
        /// <param name="selectedAdOus">Selected groups</param>
        /// <param name="showCheckAddWholeOu">Set if checkbox is visible for «add whole group»</param>
        public DeploymentGroupViewModel(
            BindableCollection<AdOrgUnit> selectedAdOus = null,
            BindableCollection<OrgUnit> selectedCustomOus = null,
            bool showCheckAddWholeOu = false )
        {
            // Missing collections become empty ones, so the Active Directory child always receives
            // a non-null selection list.
            selectedAdOus ??= new BindableCollection<AdOrgUnit>();
            selectedCustomOus ??= new BindableCollection<OrgUnit>();

            // Starting at None makes IsFilterMatchDevice return false for every device until a
            // view is chosen.
            CurrentView = DeploymentGroupViewType.None;
            GroupActiveDirectoryViewModel = new GroupActiveDirectoryViewModel(selectedAdOus, showCheckAddWholeOu);
            // The child's sender is passed through unchanged, so subscribers can still tell which
            // filter changed.
            GroupActiveDirectoryViewModel.FilterDependencyChanged += (sender, args) => {
                FilterDependencyChanged?.Invoke(sender, args);
            };

            // Resolved from the IoC container, which supplies the org unit service its constructor
            // takes; the Active Directory child is instead built directly with the selections.
            GroupOrganizationalUnitViewModel = IoC.Get<GroupOrganizationalUnitViewModel>();
            GroupOrganizationalUnitViewModel.FilterDependencyChanged += (sender, args) => {
                FilterDependencyChanged?.Invoke(sender, args);
            };
        }

        public event EventHandler FilterDependencyChanged;
        public DeploymentGroupViewType CurrentView {
            get => _currentView;
            set {
                _currentView = value;
                NotifyOfPropertyChange();
            }
        }
        public IDeploymentGroupView GroupActiveDirectoryViewModel {
            get => _groupActiveDirectoryViewModel;
            set {
                _groupActiveDirectoryViewModel = value;
                NotifyOfPropertyChange();
            }
        }
        public IDeploymentGroupView GroupOrganizationalUnitViewModel {
            get => _groupOrganizationalUnitViewModel;
            set {
                _groupOrganizationalUnitViewModel = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// The children load one after another, Active Directory first; if that await throws, the
        /// organizational unit child is never initialized.
        /// </summary>
        public async Task Initialize(int customerI3D, List<int> allDeviceI3Ds) {
            await GroupActiveDirectoryViewModel.Initialize(customerI3D, allDeviceI3Ds);
            await GroupOrganizationalUnitViewModel.Initialize(customerI3D, allDeviceI3Ds);
        }

        public bool IsFilterMatchDevice(int deviceI3D) {
            // None, and any view value without a case here, matches no device.
            switch (CurrentView) {
                case DeploymentGroupViewType.ActiveDirectory:
                    return GroupActiveDirectoryViewModel.IsFilterMatchDeviceI3D(deviceI3D);
                case DeploymentGroupViewType.OrganizaionalUnit:
                    return GroupOrganizationalUnitViewModel.IsFilterMatchDeviceI3D(deviceI3D);
                default:
                    return false;
            }
        }
    }
}
