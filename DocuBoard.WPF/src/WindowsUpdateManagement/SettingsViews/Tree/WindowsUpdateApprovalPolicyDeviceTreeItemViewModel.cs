/*
 * Tree node for a single device beneath a device-category node in the Windows Update approval
 * policy tree. It keeps the device record, the category node it was created under and a settings
 * view model built with this node, and recomputes indicator flags and images from the shared
 * assignment list. InitializeWithPolicyData must run before ValidatePolicy, because ValidatePolicy
 * reads the stored category node to reach the customer-site node above it. The device shows an
 * inherited indicator when its category node has any policy state, and its own active or inactive
 * indicator when an assignment matches its customer, site, category kind and device id.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Tree
{
    public class WindowsUpdateApprovalPolicyDeviceTreeItemViewModel : WindowsUpdateApprovalPolicyBaseTreeItemViewModel
    {
        private AssetManagementDeviceDTO _device;
        private PolicySettingsViewModel _policySettingsViewModel;
        /// <summary>
        /// Category node passed to InitializeWithPolicyData; ValidatePolicy uses it as the parent
        /// during initialization and always uses it to locate the customer-site node.
        /// </summary>
        private WindowsUpdateApprovalPolicyCategoryTreeItemViewModel _parentTreeItem;


        #region Eigenschaften

        public AssetManagementDeviceDTO Device
        {
            get { return _device; }
            set
            {
                if (object.Equals(value, _device)) return;
                _device = value;
                NotifyOfPropertyChange(() => Device);
                // DisplayText is derived from Device, so both notifications are raised together.
                NotifyOfPropertyChange(() => DisplayText);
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

        public override string DisplayText
        {
            get
            {
                // Reads ShortName directly, so Device must be set before anything asks for the
                // display text.
                return Device.ShortName;
            }
        }
        #endregion

        public WindowsUpdateApprovalPolicyDeviceTreeItemViewModel(IEventAggregator eventAggregator) 
            : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Windows);
        }

        /// <summary>
        /// Sets only the device and the settings view model; the category node and assignment list
        /// that ValidatePolicy reads are set only by InitializeWithPolicyData.
        /// </summary>
        public void Initialize(AssetManagementDeviceDTO device)
        {
            Device = device;
            PolicySettingsViewModel = new PolicySettingsViewModel(this);
        }

        public void InitializeWithPolicyData(
            AssetManagementDeviceDTO device,
            List<AssetManagementWindowsUpdatePolicyAssignmentInformationDTO> allPolicies,
            WindowsUpdateApprovalPolicyCategoryTreeItemViewModel parentTreeItem)
        {
            Device = device;
            _parentTreeItem = parentTreeItem;
            AllPolicyAssignments = allPolicies;
            PolicySettingsViewModel = new PolicySettingsViewModel(this);
            // Passes true so the check uses the category node just stored instead of the Parent
            // property.
            ValidatePolicy(true);
        }

        public override void ValidatePolicy(bool parentFromInitialize)
        {
            // Resetting first lets a re-run drop indicators that no longer apply.
            HasActivePolicy = false;
            HasInactivePolicy = false;
            HasInheritedPolicy = false;
            HasChildWithPolicy = false;
            PolicyActiveImage = null;
            ChildWithPolicyImage = null;

            if (!AllPolicyAssignments.Any())
            {
                return;
            }

            // True takes the stored category node; false casts Parent, and a Parent of any other
            // type gives null, which skips both the inherited and the own-policy checks.
            WindowsUpdateApprovalPolicyCategoryTreeItemViewModel parent = parentFromInitialize
                ? _parentTreeItem
                : Parent as WindowsUpdateApprovalPolicyCategoryTreeItemViewModel;

            // An active, inherited or inactive policy on the category node each mark this device
            // as inheriting and show the black-and-white image.
            if (parent != null)
            {
                if (parent.HasActivePolicy)
                {
                    PolicyActiveImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.UpdatesBlackWhite);
                    HasInheritedPolicy = true;
                }

                if (parent.HasInheritedPolicy)
                {
                    PolicyActiveImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.UpdatesBlackWhite);
                    HasInheritedPolicy = true;
                }

                if (parent.HasInactivePolicy)
                {
                    PolicyActiveImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.UpdatesBlackWhite);
                    HasInheritedPolicy = true;
                }
            }

            // The site node is always reached through the stored category node's Category.Parent,
            // whichever parent was chosen above.
            var customerSiteParent = _parentTreeItem.Category.Parent as WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel;

            if (customerSiteParent != null && parent != null)
            {
                // A site node whose name equals the localized no-site text is matched against
                // CustomerSiteI3D -1 instead of its own id.
                bool isNoSiteTreeItem = customerSiteParent.CustomerSite.Name.Equals(DocuBoard.WPF.Resources.LocalizedStrings.MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort);

                // All four keys must match: the site's customer id, the site id or -1, the parent
                // category's Kind and this device's I3D; the first match wins.
                var policy = AllPolicyAssignments
                    .FirstOrDefault(x => x.CustomerI3D == customerSiteParent.CustomerSite.CustomerI3D
                    && x.CustomerSiteI3D == (isNoSiteTreeItem ? -1 : customerSiteParent.CustomerSite.I3D)
                    && x.DeviceCategory == parent.Category.Kind
                    && x.DeviceI3D == Device.I3D);

                // An own policy replaces the inherited image, but HasInheritedPolicy stays set.
                // Example: parent active and own assignment inactive gives HasInheritedPolicy and
                // HasInactivePolicy both true, with the not-active image shown.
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
            }
        }

        public async Task InitializePolicy(ApprovalPolicySettingsViewModel approvalVM)
        {
            // Requires PolicySettingsViewModel from Initialize or InitializeWithPolicyData; before
            // either it is null.
            await PolicySettingsViewModel.Initialize(approvalVM);
        }
    }
}
