/*
 * Category node that groups one site's servers or workstations. Initialize records the kind
 * together with the customer and site ids it was made for, and DisplayText is the localized name
 * for that kind.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Tree
{
	public class WinUpdateDeviceCategoryTreeItemModel : TreeItemViewModel
	{
		private ChecklistVirtualObjectKind _categoryKind;
		private int _customerI3D;
		/// <summary>
		/// Receives the site node's I3D unchanged, so it is 0 for the group of devices that have no
		/// site.
		/// </summary>
		private int _customerSiteI3D;
		public WinUpdateDeviceCategoryTreeItemModel(IEventAggregator eventAggregator) : base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.Windows);
		}

		public ChecklistVirtualObjectKind CategoryKind
		{
			get => _categoryKind;
			set => Set(ref _categoryKind, value);
		}

		public int CustomerI3D
		{
			get => _customerI3D;
			set => Set(ref _customerI3D, value);
		}

		public int CustomerSiteI3D
		{
			get => _customerSiteI3D;
			set => Set(ref _customerSiteI3D, value);
		}

		/// <summary>
		/// Kinds other than Server and Workstation give an empty name.
		/// </summary>
		public string CategoryName => CategoryKind == ChecklistVirtualObjectKind.Server ? LocalizedStrings.WindowsUpdateManagementCustomerSiteBaseTreeItemViewModel_CreateChildren_Server :
			CategoryKind == ChecklistVirtualObjectKind.Workstation ? LocalizedStrings.WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel_LoadData_Workstation :
			string.Empty;

		public override string DisplayText
		{
			get => CategoryName;
		}

		public WinUpdateDeviceCategoryTreeItemModel Initialize(ChecklistVirtualObjectKind kind, int customerI3D, int customerSiteI3D)
		{
			CategoryKind = kind;
			CustomerI3D = customerI3D;
			CustomerSiteI3D = customerSiteI3D;

			return this;
		}
	}
}
