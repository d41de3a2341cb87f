/*
 * Tree node for a customer in the Windows Update approval policy tree. It holds the customer
 * record and a settings view model built with this node, and derives indicator flags and images
 * from the shared list of policy assignments. InitializeWithPolicyData sets the customer and the
 * list, creates the settings view model, then runs ValidatePolicy at once; Initialize sets only
 * the customer and the settings view model. InitializePolicy must come after one of these two,
 * since it awaits the settings view model they create.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using System;
using System.Linq;
using System.Threading.Tasks;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings;
using DocuBoard.WPF.Resources;
using TaldaLia.Bradefen.WebServices.Entities;
using System.Collections.Generic;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Tree
{
    public class WindowsUpdateApprovalPolicyCustomerTreeItemViewModel : WindowsUpdateApprovalPolicyBaseTreeItemViewModel
    {
        #region Felder

        private CustomerPreviewDTO _customer;
        private PolicySettingsViewModel _policySettingsViewModel;

        #endregion


        #region Eigenschaften

        public CustomerPreviewDTO Customer
        {
            get { return _customer; }
            set
            {
                // Equal values return early, so re-assigning the same customer raises no change
                // notification.
                if (object.Equals(value, _customer)) return;
                _customer = value;
                NotifyOfPropertyChange(() => Customer);
            }
        }

        public PolicySettingsViewModel PolicySettingsViewModel
        {
            get { return _policySettingsViewModel; }
            set
            {
                if (object.Equals(value, _policySettingsViewModel)) return;
                _policySettingsViewModel = value;
                NotifyOfPropertyChange(() => PolicySettingsViewModel);
            }
        }

        public string CustomerName
        {
            get
            {
                // With no customer the name, and so DisplayText, is an empty string rather than
                // null.
                return Customer?.Name ?? "";
            }
            // The assigned value is ignored; setting this only tells bindings to re-read
            // CustomerName and DisplayText from the current Customer.
            set
            {
                NotifyOfPropertyChange(() => CustomerName);
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public override string DisplayText
        {
            get
            {
                return CustomerName;
            }
        }
        #endregion

        public WindowsUpdateApprovalPolicyCustomerTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            // Every customer node shows the customer icon, whatever its policy state.
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Customer);
        }


        public void Initialize(CustomerPreviewDTO customer)
        {
            Customer = customer;
            PolicySettingsViewModel = new PolicySettingsViewModel(this);
        }

        public void InitializeWithPolicyData(CustomerPreviewDTO customer, List<AssetManagementWindowsUpdatePolicyAssignmentInformationDTO> allPolicies)
        {
            Customer = customer;
            // The list must be set before ValidatePolicy below, which reads it.
            AllPolicyAssignments = allPolicies;
            PolicySettingsViewModel = new PolicySettingsViewModel(this);
            ValidatePolicy(true);
        }

        public override void ValidatePolicy(bool parentFromInitialize)
        {
            // All indicators are cleared first, so running this again never keeps state from an
            // earlier evaluation.
            HasActivePolicy = false;
            HasInactivePolicy = false;
            HasInheritedPolicy = false;
            HasChildWithPolicy = false;
            PolicyActiveImage = null;
            ChildWithPolicyImage = null;
            // An empty assignment list leaves the node with every indicator cleared.
            if (!AllPolicyAssignments.Any())
            {
                return;
            }

            // Without a customer, only assignments whose CustomerI3D is -1 are looked at, and they
            // can only set the child indicator.
            if (Customer == null)
            {
                if (AllPolicyAssignments.Where(x => x.CustomerI3D == -1).ToList().Count > 0)
                {
                    HasChildWithPolicy = true;
                    ChildWithPolicyImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.UpdatesYellow);
                }
                return;
            }
            // A customer-level policy matches this customer's id with no site, device category or
            // device; if several match, the first one is used.
            var policy = AllPolicyAssignments
                .FirstOrDefault(x => x.CustomerI3D == this.Customer.I3D
                && !x.CustomerSiteI3D.HasValue
                && !x.DeviceCategory.HasValue
                && !x.DeviceI3D.HasValue);

            if (policy != null)
            {
                if (policy.IsActive)
                {
                    PolicyActiveImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Updates);
                    HasActivePolicy = true;
                }
                else
                {
                    PolicyActiveImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.UpdatesNotActive);
                    HasInactivePolicy = true;
                }

            }

            // Counts every assignment for this customer and subtracts the customer-level one if
            // found; anything left lies below the customer. Example: 3 assignments for the
            // customer including its own policy gives 3 - 1 = 2, so the child indicator is set;
            // only its own policy gives 1 - 1 = 0, so it is not.
            if (AllPolicyAssignments
                .Where(x => x.CustomerI3D == this.Customer.I3D)
                .ToList().Count
                - (policy != null ? 1 : 0)
                > 0)
            {
                HasChildWithPolicy = true;
                ChildWithPolicyImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.UpdatesYellow);
            }
        }

        public async Task InitializePolicy(ApprovalPolicySettingsViewModel approvalVM)
        {
            // PolicySettingsViewModel is null until Initialize or InitializeWithPolicyData has
            // run.
            await PolicySettingsViewModel.Initialize(approvalVM);
        }
    }
}
