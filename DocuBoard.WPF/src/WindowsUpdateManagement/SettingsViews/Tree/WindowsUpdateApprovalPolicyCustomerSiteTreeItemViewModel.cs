/*
 * Represents one customer site in the Windows update approval policy tree. It works out whether
 * the site has its own active or inactive policy, inherits one from its customer parent, or has
 * policies further down, and it builds a Server and a Workstation category child, each filled with
 * device items. InitializeWithPolicyData receives preloaded assignments and devices, validates at
 * once, sets Loaded and builds the children synchronously. Initialize only stores the site,
 * leaving LoadData to fetch the customer's devices from the server service later. IsInitialize
 * decides whether LoadData sets up its children plainly or with policy data, and Loaded keeps
 * LoadData from building twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.ItPlaner;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Tree
{
    /// <summary>
    /// A site node whose children are always the two device categories, Server first and
    /// Workstation second.
    /// </summary>
    public class WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel : WindowsUpdateApprovalPolicyBaseTreeItemViewModel
	{
        #region Fields
        private CustomerSiteDTO _customerSite;
        private PolicySettingsViewModel _policySettingsViewModel;
        private bool _isLoading;
        /// <summary>
        /// Customer node handed in by InitializeWithPolicyData; ValidatePolicy(true) reads it
        /// instead of Parent.
        /// </summary>
        private WindowsUpdateApprovalPolicyCustomerTreeItemViewModel _parentTreeItem;
        private bool _isInitialize;
        /// <summary>
        /// Device list from InitializeWithPolicyData, which may span several customers;
        /// AddPolicyChildren filters it by customer and site.
        /// </summary>
        private List<AssetManagementDeviceDTO> _devices;
        #endregion

        #region Properties
        /// <summary>
        /// Set once children exist on either path; while true, LoadData returns without rebuilding.
        /// </summary>
        public bool Loaded { get; set; }

        public CustomerSiteDTO CustomerSite
        {
            get => _customerSite;
            set
            {
                if (Equals(value, _customerSite))
                {
                    return;
                }
                _customerSite = value;
                NotifyOfPropertyChange(() => CustomerSite);
            }
        }

        /// <summary>
        /// Both initialize methods create this with the node itself as owner, so it is null until
        /// one of them has run.
        /// </summary>
        public PolicySettingsViewModel PolicySettingsViewModel
        {
            get => _policySettingsViewModel;
            set
            {
                if (Equals(value, _policySettingsViewModel))
                {
                    return;
                }
                _policySettingsViewModel = value;
                NotifyOfPropertyChange(() => PolicySettingsViewModel);
            }
        }

        public bool IsServerCategory { get; set; }

        /// <summary>
        /// Reads and writes straight through CustomerSite, so CustomerSite must be set first.
        /// </summary>
        public string CustomerSiteName
        {
            get { return CustomerSite.Name;}
            set
            {
                CustomerSite.Name = value;
                NotifyOfPropertyChange(() => CustomerSiteName);
                // DisplayText returns this name, so bindings to it are refreshed as well.
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public bool IsInitialize
	    {
	        get => _isInitialize;
	        set => Set(ref _isInitialize, value);
	    }

        public override string DisplayText
        {
            get => CustomerSiteName;
        }
        #endregion

        #region Constructor
        public WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel(IEventAggregator eventAggregator) 
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Site16);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Light setup: Loaded stays false, so the first LoadData fetches devices, and IsInitialize
        /// makes LoadData set up its children without policy data.
        /// </summary>
        public void Initialize(CustomerSiteDTO customerSite)
        {
            CustomerSite = customerSite;
            PolicySettingsViewModel = new PolicySettingsViewModel(this);
            IsInitialize = true;
        }

        /// <summary>
        /// Order matters here: the assignments and parent must be stored before
        /// ValidatePolicy(true) reads them. Loaded is set before the children are built, so a later
        /// LoadData returns at once.
        /// </summary>
        public void InitializeWithPolicyData(CustomerSiteDTO customerSite, List<AssetManagementWindowsUpdatePolicyAssignmentInformationDTO> allPolicies, WindowsUpdateApprovalPolicyCustomerTreeItemViewModel parentTreeItem, List<AssetManagementDeviceDTO> devices)
        {
            CustomerSite = customerSite;
            AllPolicyAssignments = allPolicies;
            _parentTreeItem = parentTreeItem;
            _devices = devices;
            PolicySettingsViewModel = new PolicySettingsViewModel(this);
            ValidatePolicy(true);
            Loaded = true;
            AddPolicyChildren();
        }

        /// <summary>
        /// Recomputes every policy flag and image for the site from AllPolicyAssignments. With an
        /// empty assignment list, all flags end false and both images null.
        /// </summary>
        public override void ValidatePolicy(bool parentFromInitialize)
        {
            //Reset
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

            WindowsUpdateApprovalPolicyCustomerTreeItemViewModel parent;

            // true takes the parent passed at initialization; false casts Parent, and when Parent
            // is not a customer node nothing is inherited.
            if (parentFromInitialize)
            {
                parent = _parentTreeItem;
            }
            else
            {
                parent = Parent as WindowsUpdateApprovalPolicyCustomerTreeItemViewModel;
            }

            if (parent != null)
            {
                // An active and an inactive customer policy give the same grey image and the same
                // inherited flag.
                if (parent.HasActivePolicy)
                {
                    PolicyActiveImage = new BitmapImage(ResourceLinks.UpdatesBlackWhite);
                    HasInheritedPolicy = true;
                }

                if (parent.HasInactivePolicy)
                {
                    PolicyActiveImage = new BitmapImage(ResourceLinks.UpdatesBlackWhite);
                    HasInheritedPolicy = true;
                }
            }

            // The no-site node is recognised by its localized name; its policies are stored with
            // site id -1 rather than the site's own I3D.
            bool isNoSiteTreeItem = CustomerSite.Name.Equals(LocalizedStrings.MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort);

            // The site's own policy has this customer and site but no device category and no
            // device; only the first match counts.
            var currentPolicy = AllPolicyAssignments.FirstOrDefault(x => x.CustomerI3D == CustomerSite.CustomerI3D
                                                                         && x.CustomerSiteI3D == (isNoSiteTreeItem ? (int?)-1 : CustomerSite.I3D)
                                                                         && x.DeviceCategory == null
                                                                         && x.DeviceI3D == null);

            if (currentPolicy != null)
            {
                // Being set after the inherited image, the site's own image replaces it, while
                // HasInheritedPolicy stays as set above.
                if (currentPolicy.IsActive)
                {
                    PolicyActiveImage = new BitmapImage(ResourceLinks.Updates);
                    HasActivePolicy = true;
                }
                else
                {
                    PolicyActiveImage = new BitmapImage(ResourceLinks.UpdatesNotActive);
                    HasInactivePolicy = true;
                }
            }

            // All assignments under this site, the site's own included.
            var childPolicies = AllPolicyAssignments.Where(x => x.CustomerI3D == CustomerSite.CustomerI3D
                                                                && x.CustomerSiteI3D == (isNoSiteTreeItem ? (int?)-1 : CustomerSite.I3D))
                             .ToList();

            // The site's own policy is subtracted. Example: three assignments here, one of them
            // the site-level one, gives 3 - 1 = 2, so the flag is set; if only the site-level one
            // exists, 1 - 1 = 0 and the flag stays false.
            if (childPolicies.Count - (currentPolicy != null ? 1 : 0) > 0)
            {
                HasChildWithPolicy = true;
                ChildWithPolicyImage = new BitmapImage(ResourceLinks.UpdatesYellow);
            }

            // Counts every assignment for the customer, other sites and the customer-level one
            // included, so any assignment elsewhere under the same customer also sets
            // HasChildWithPolicy. Example: one customer-level policy and no site policy gives 1 -
            // 0 = 1.
            var customerPolicy = AllPolicyAssignments.Where(x => x.CustomerI3D == CustomerSite.CustomerI3D).ToList();

            if (customerPolicy.Count - (currentPolicy != null ? 1 : 0) > 0)
            {
                HasChildWithPolicy = true;
                ChildWithPolicyImage = new BitmapImage(ResourceLinks.UpdatesYellow);
            }
        }

        private void AddPolicyChildren()
        {
            // Cleared first so that calling again does not duplicate the categories.
            Children.Clear();

            var allCustomerSiteDevices = _devices.Where(x => x.CustomerI3D == CustomerSite.CustomerI3D);

            // A site I3D of 0 takes devices with no site (null); any other I3D takes devices with
            // exactly that site id.
            List<AssetManagementDeviceDTO> devices = allCustomerSiteDevices.Where(x => x.CustomerSiteI3D == (CustomerSite.I3D == 0 ? (int?)null : CustomerSite.I3D)).ToList();

            var serverCat = IoC.Get<WindowsUpdateApprovalPolicyCategoryTreeItemViewModel>();
            serverCat.InitializeWithPolicyData(new WindowsUpdateApprovalPolicyCategoryModel()
            {
                Name = LocalizedStrings.WindowsUpdateManagementCustomerSiteBaseTreeItemViewModel_CreateChildren_Server,
                Parent = this,
                Kind = ChecklistVirtualObjectKind.UnknownServerVirtualChecklist,
            }, AllPolicyAssignments);

            // DeviceClass is compared in lower case, so "Server" and "SERVER" both match; devices
            // of any other class go into neither category.
            List<AssetManagementDeviceDTO> serverDevices = devices.Where(x => x.DeviceClass.ToLower().Equals("server")).ToList();

            foreach (var device in serverDevices)
            {
                var deviceTreeItem = IoC.Get<WindowsUpdateApprovalPolicyDeviceTreeItemViewModel>();
                // The category is passed as the device's parent so the device can read the
                // category's policy state.
                deviceTreeItem.InitializeWithPolicyData(device, AllPolicyAssignments, serverCat);

                serverCat.Children.AddSorted(deviceTreeItem, x => x.DisplayText, false);
            }

            // Added after its devices are in place, so the category is already complete when it
            // enters the tree.
            Children.Add(serverCat);

            var pcCat = IoC.Get<WindowsUpdateApprovalPolicyCategoryTreeItemViewModel>();
            pcCat.InitializeWithPolicyData(new WindowsUpdateApprovalPolicyCategoryModel()
            {
                Name = LocalizedStrings.WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel_LoadData_Workstation,
                Parent = this,
                Kind = ChecklistVirtualObjectKind.UnknownPCVirtualChecklist,
            }, AllPolicyAssignments);

            List<AssetManagementDeviceDTO> pcDevices = devices.Where(x => x.DeviceClass.ToLower().Equals("pc")).ToList();

            foreach (var device in pcDevices)
            {
                var deviceTreeItem = IoC.Get<WindowsUpdateApprovalPolicyDeviceTreeItemViewModel>();
                deviceTreeItem.InitializeWithPolicyData(device, AllPolicyAssignments, pcCat);

                pcCat.Children.AddSorted(deviceTreeItem, x => x.DisplayText, false);
            }

            Children.Add(pcCat);
        }

        /// <summary>
        /// Lazy path for nodes set up with Initialize: fetches all active devices for the site's
        /// customer and builds the categories. Loaded is set only at the end, so if the service
        /// call throws, Loaded stays false and the next call fetches again.
        /// </summary>
        public override async Task LoadData()
        {
            if (Loaded)
            {
                return;
            }
            IsLoading = true;

            // Cleared before the await so a partial earlier build cannot remain under the new
            // categories.
            Children.Clear();

            var result = await IoC.Get<IAssetManagementServerService>().GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter
            {
                CustomerI3D = CustomerSite.CustomerI3D
            });

            var devices = result.Data;

            // Same site mapping as AddPolicyChildren: I3D 0 means devices with a null site id. The
            // query is lazy and is run once for each category list.
            var allCustomerSiteDevices = devices.Where(x => (CustomerSite.I3D != 0 && x.CustomerSiteI3D == CustomerSite.I3D)
            || (CustomerSite.I3D == 0 && x.CustomerSiteI3D == null));

            var serverCat = IoC.Get<WindowsUpdateApprovalPolicyCategoryTreeItemViewModel>();
            // Nodes from Initialize carry no assignment list, so their children are initialized
            // without policy data; otherwise the assignments are passed down.
            if (IsInitialize)
            {
                serverCat.Initialize(new WindowsUpdateApprovalPolicyCategoryModel()
                {
                    Name = LocalizedStrings.WindowsUpdateManagementCustomerSiteBaseTreeItemViewModel_CreateChildren_Server,
                    Parent = this,
                    Kind = ChecklistVirtualObjectKind.UnknownServerVirtualChecklist,
                });
            }
            else
            {
                serverCat.InitializeWithPolicyData(new WindowsUpdateApprovalPolicyCategoryModel()
                {
                    Name = LocalizedStrings.WindowsUpdateManagementCustomerSiteBaseTreeItemViewModel_CreateChildren_Server,
                    Parent = this,
                    Kind = ChecklistVirtualObjectKind.UnknownServerVirtualChecklist,
                }, AllPolicyAssignments);
            }

            List<AssetManagementDeviceDTO> serverDevices = allCustomerSiteDevices.Where(x => x.DeviceClass.ToLower().Equals("server")).ToList();

            foreach (var device in serverDevices)
            {
                var deviceTreeItem = IoC.Get<WindowsUpdateApprovalPolicyDeviceTreeItemViewModel>();
                // Same choice as for the category, so the device and its category are set up the
                // same way.
                if (IsInitialize)
                {
                    deviceTreeItem.Initialize(device);
                }
                else
                {
                    deviceTreeItem.InitializeWithPolicyData(device, AllPolicyAssignments, serverCat);
                }

                serverCat.Children.AddSorted(deviceTreeItem, x => x.DisplayText, false);
            }

            Children.Add(serverCat);

            var pcCat = IoC.Get<WindowsUpdateApprovalPolicyCategoryTreeItemViewModel>();
            if (IsInitialize)
            {
                pcCat.Initialize(new WindowsUpdateApprovalPolicyCategoryModel()
                {
                    Name = LocalizedStrings.WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel_LoadData_Workstation,
                    Parent = this,
                    Kind = ChecklistVirtualObjectKind.UnknownPCVirtualChecklist,
                });
            }
            else
            {
                pcCat.InitializeWithPolicyData(new WindowsUpdateApprovalPolicyCategoryModel()
                {
                    Name = LocalizedStrings.WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel_LoadData_Workstation,
                    Parent = this,
                    Kind = ChecklistVirtualObjectKind.UnknownPCVirtualChecklist,
                }, AllPolicyAssignments);
            }

            // Only the "pc" class goes here; servers were taken above.
            List<AssetManagementDeviceDTO> pcDevices = allCustomerSiteDevices.Where(x => x.DeviceClass.ToLower().Equals("pc")).ToList();

            foreach (var device in pcDevices)
            {
                var deviceTreeItem = IoC.Get<WindowsUpdateApprovalPolicyDeviceTreeItemViewModel>();
                if (IsInitialize)
                {
                    deviceTreeItem.Initialize(device);
                }
                else
                {
                    deviceTreeItem.InitializeWithPolicyData(device, AllPolicyAssignments, pcCat);
                }
                pcCat.Children.AddSorted(deviceTreeItem, x => x.DisplayText, false);
            }

            Children.Add(pcCat);

            // Reset only on the success path, after both categories are in Children.
            IsLoading = false;

            Loaded = true;
        }

        /// <summary>
        /// Forwards to the settings view model, which exists only after Initialize or
        /// InitializeWithPolicyData has run.
        /// </summary>
        public async Task InitializePolicy(ApprovalPolicySettingsViewModel approvalVM)
        {
            await PolicySettingsViewModel.Initialize(approvalVM);
        }
        #endregion
    }
}
