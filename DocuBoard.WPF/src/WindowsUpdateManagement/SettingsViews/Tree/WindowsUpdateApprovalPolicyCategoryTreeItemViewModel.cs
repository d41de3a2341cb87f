using System.Threading.Tasks;
using System.Collections.Generic;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings;
using System.Windows.Media.Imaging;
using System.Linq;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Tree
{
	/// <summary>
	/// ViewModel for the policy categories
	/// </summary>
	public class WindowsUpdateApprovalPolicyCategoryTreeItemViewModel : WindowsUpdateApprovalPolicyBaseTreeItemViewModel
	{
		#region Properties

		private WindowsUpdateApprovalPolicyCategoryModel _category;
		private PolicySettingsViewModel _policySettingsViewModel;

		/// <summary>
		/// Tree Category data
		/// </summary>
		public WindowsUpdateApprovalPolicyCategoryModel Category
		{
			get { return _category; }
			set
			{
				if (Equals(value, _category))
				{
					return;
				}
				_category = value;
				NotifyOfPropertyChange(() => Category);
			}
		}

		/// <summary>
		/// Name of the category
		/// </summary>
		public string CategoryName
		{
			// Category must be set through Initialize or InitializeWithPolicyData before this is
			// read, otherwise it throws.
			get { return Category.Name; }
			set
			{
				// DisplayText is derived from CategoryName, so both are notified.
				Category.Name = value;
				NotifyOfPropertyChange(() => CategoryName);
				NotifyOfPropertyChange(() => DisplayText);
			}
		}

		/// <summary>
		/// ViewModel of the policy settings
		/// </summary>
		public PolicySettingsViewModel PolicySettingsViewModel
		{
			get { return _policySettingsViewModel; }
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

		#endregion
		#region Overrides

		/// <inheritdoc />
		public override string DisplayText
		{
			get { return CategoryName; }
		}

		#endregion

		/// <summary>
		/// Creates an instance of <see cref="WindowsUpdateApprovalPolicyCategoryTreeItemViewModel"/>
		/// </summary>
		/// <param name="eventAggregator">The current eventAggregator</param>
		public WindowsUpdateApprovalPolicyCategoryTreeItemViewModel(IEventAggregator eventAggregator)
			: base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.Windows);
		}

		/// <summary>
		/// Initialize with the required parameters
		/// </summary>
		/// <param name="category">The category object to initialize</param>
		public void Initialize(WindowsUpdateApprovalPolicyCategoryModel category)
		{
			Category = category;
			// This initializer leaves AllPolicyAssignments unset, so ValidatePolicy must not be
			// called until a list is assigned.
			PolicySettingsViewModel = new PolicySettingsViewModel(this);
		}

		/// <summary>
		/// Initializes the data for the <see cref="WindowsUpdateApprovalPolicyCategoryTreeItemViewModel"/> and determines which icon to show depending on existing policies in the database
		/// </summary>
		/// <param name="category"><see cref="WindowsUpdateApprovalPolicyCategoryModel"/></param>
		/// <param name="allPolicies">List of all instances of <see cref="AssetManagementWindowsUpdatePolicyAssignmentInformationDTO"/></param>
		public void InitializeWithPolicyData(WindowsUpdateApprovalPolicyCategoryModel category,
			List<AssetManagementWindowsUpdatePolicyAssignmentInformationDTO> allPolicies)
		{
			Category = category;
			AllPolicyAssignments = allPolicies;
			PolicySettingsViewModel = new PolicySettingsViewModel(this);

			// True makes the parent check read Category.Parent, because the tree Parent may not be
			// attached yet at this point.
			ValidatePolicy(true);
		}

		/// <summary>
		/// Determines which icon to show depending on existing policies in the database and the parent item
		/// </summary>
		/// <param name="parentFromInitialize">is  the policy validation triggered by the parent validation</param>
		public override void ValidatePolicy(bool parentFromInitialize)
		{
			// All flags and images are reset first so that a repeated validation after policy
			// changes never keeps a stale state.
			HasActivePolicy = false;
			HasInactivePolicy = false;
			HasInheritedPolicy = false;
			HasChildWithPolicy = false;
			PolicyActiveImage = null;
			ChildWithPolicyImage = null;

			// An empty assignment list leaves every flag false and both images null; a null list
			// is not handled and throws here.
			if (!AllPolicyAssignments.Any())
			{
				return;
			}

			// Check the parent element (customer site, customer) 
			var policyParent = parentFromInitialize ? Category.Parent : Parent as WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel;

			if (policyParent != null)
			{
				if (policyParent.HasActivePolicy)
				{
					PolicyActiveImage = new BitmapImage(ResourceLinks.UpdatesBlackWhite);
					HasInheritedPolicy = true;
				}

				if (policyParent.HasInheritedPolicy)
				{
					PolicyActiveImage = new BitmapImage(ResourceLinks.UpdatesBlackWhite);
					HasInheritedPolicy = true;
				}

				if (policyParent.HasInactivePolicy)
				{
					PolicyActiveImage = new BitmapImage(ResourceLinks.UpdatesBlackWhite);
					HasInheritedPolicy = true;
				}

				// HasInactivePolicy was just reset to false, so this only checks whether nothing
				// was inherited from the parent.
				if (!HasInheritedPolicy && !HasInactivePolicy)
				{
					// CustomerI3D -1 marks the customer-wide policy for this device category;
					// active or inactive, it shows up here as inherited.
					var existingCustomerPolicy = AllPolicyAssignments.FirstOrDefault(x =>
						 x.CustomerI3D == -1
						 && x.DeviceCategory == Category.Kind);

					if (existingCustomerPolicy != null)
					{
						if (existingCustomerPolicy.IsActive)
						{
							PolicyActiveImage = new BitmapImage(ResourceLinks.UpdatesBlackWhite);
							HasInheritedPolicy = true;
						}
						else
						{
							PolicyActiveImage = new BitmapImage(ResourceLinks.UpdatesBlackWhite);
							HasInheritedPolicy = true;
						}
					}
				}
			}

			// Check the currently selected element (it itself)
			if (Category.Parent is WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel customerSiteTreeItemViewModel)
			{
				ValidatePolicyCustomerSite(customerSiteTreeItemViewModel);
			}
			else if (Category.Parent is WindowsUpdateApprovalPolicyCustomerTreeItemViewModel)
			{
				ValidatePolicyCustomer();
			}
		}

		/// <summary>
		/// If the parent is a customer site, this method sets the icon for it and for its child items
		/// </summary>
		/// <param name="customerSiteTreeItemViewModel">The <see cref="WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel"/> of the parent customer site</param>
		private void ValidatePolicyCustomerSite(WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel customerSiteTreeItemViewModel)
		{
			// The "no site" item is matched by its localized display name, so its assignments are
			// stored with CustomerSiteI3D -1 rather than the item's own I3D.
			bool isNoSiteTreeItem =
				customerSiteTreeItemViewModel.CustomerSite.Name.Equals(LocalizedStrings
					.MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort);

			var existingCustomerSitePolicy = AllPolicyAssignments.FirstOrDefault(x =>
				x.CustomerI3D == customerSiteTreeItemViewModel.CustomerSite.CustomerI3D
				&& x.CustomerSiteI3D == (isNoSiteTreeItem ? -1 : customerSiteTreeItemViewModel.CustomerSite.I3D)
				&& x.DeviceCategory == Category.Kind
				&& x.DeviceI3D == null);

			if (existingCustomerSitePolicy != null)
			{
				if (existingCustomerSitePolicy.IsActive)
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

			//Validate existence of other policies for the behavior ChildWithPolicy
			if (AllPolicyAssignments
					.Where(x => x.CustomerI3D == customerSiteTreeItemViewModel.CustomerSite.CustomerI3D
					            && x.CustomerSiteI3D == (isNoSiteTreeItem ? -1 : customerSiteTreeItemViewModel.CustomerSite.I3D)
					            && x.DeviceCategory == Category.Kind)
					.ToList().Count - (existingCustomerSitePolicy != null ? 1 : 0) > 0)
			{
				HasChildWithPolicy = true;
				ChildWithPolicyImage = new BitmapImage(ResourceLinks.UpdatesYellow);
			}
		}

		/// <summary>
		/// If the parent is a customer, this method sets the icon for it and for its child items
		/// </summary>
		private void ValidatePolicyCustomer()
		{
			// At first, search for existing policies
			var existingPolicy = AllPolicyAssignments.FirstOrDefault(x =>
				x.CustomerI3D == -1
				&& x.DeviceCategory == Category.Kind
				&& x.DeviceI3D == null);

			if (existingPolicy != null)
			{
				// Set icon based on whether it is deactivated
				if (existingPolicy.IsActive)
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
		}

		/// <summary>
		/// Initializes the PolicySettingsViewModel
		/// </summary>
		/// <param name="approvalVM"><see cref="ApprovalPolicySettingsViewModel"/></param>
		public async Task InitializePolicy(ApprovalPolicySettingsViewModel approvalVM)
		{
			await PolicySettingsViewModel.Initialize(approvalVM);
		}
	}
}
