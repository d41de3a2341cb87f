/*
 * Builds the children of a customer-site tree node the first time LoadData succeeds. It fetches
 * all active asset-management devices for the site's customer and keeps only the devices that
 * belong to this site. It then puts servers and desktops under two category nodes, inserting each
 * device sorted by its display text. Initialize must set CustomerSite before DisplayText or
 * LoadData is used. IsLoaded stops a second build, and IsLoading is raised while the fetch runs.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Tree
{
	public class WinUpdateCustomerSiteTreeItemModel : TreeItemViewModel
	{
		private CustomerSiteDTO _customerSite;
		/// <summary>
		/// Set to true only after the children have been added; after a service error it stays
		/// false, so the next LoadData call tries again.
		/// </summary>
		private bool _isLoaded;
		private bool _isLoading;

		private readonly IAssetManagementServerService _assetManagementServerService;

		public WinUpdateCustomerSiteTreeItemModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementServerService) : base(eventAggregator)
		{
			_assetManagementServerService = assetManagementServerService;
			Image = new BitmapImage(ResourceLinks.Site16);
		}

		public CustomerSiteDTO CustomerSite
		{
			get => _customerSite;
			set => Set(ref _customerSite, value);
		}

		public bool IsLoaded
		{
			get => _isLoaded;
			set => Set(ref _isLoaded, value);
		}

		public bool IsLoading
		{
			get => _isLoading;
			set => Set(ref _isLoading, value);
		}

		public override string DisplayText => CustomerSite.Name;

		public WinUpdateCustomerSiteTreeItemModel Initialize(CustomerSiteDTO site)
		{
			CustomerSite = site;
			return this;
		}

		public override async Task LoadData()
		{
			if (IsLoaded)
			{
				return;
			}

			IsLoading = true;

			// The service filter works at customer level, so all the customer's sites come back
			// and are narrowed below.
			var assetManagementDevices = await _assetManagementServerService.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = CustomerSite.CustomerI3D });
			// On error the node gets no children and stays unloaded.
			if (assetManagementDevices.IsError)
			{
				IsLoading = false;
				return;
			}

			// A site I3D of 0 selects devices with no site: for site 0, a device with
			// CustomerSiteI3D null is kept; for site 5, only devices with CustomerSiteI3D 5 are
			// kept.
			var deviceBySite = assetManagementDevices.Data.Where(x => CustomerSite.I3D != 0 ? x.CustomerSiteI3D == CustomerSite.I3D : x.CustomerSiteI3D == null).ToList();
			// Devices whose class is neither Server nor Desktop are dropped from the tree.
			var servers = deviceBySite.Where(x => x.DeviceClass == AssetManagementDeviceClassType.Server).ToList();
			var workstations = deviceBySite.Where(x => x.DeviceClass == AssetManagementDeviceClassType.Desktop).ToList();

			// Both category nodes are added even when they have no devices, and each carries the
			// customer and site ids.
			var serverPlaceholder = IoC.Get<WinUpdateDeviceCategoryTreeItemModel>().Initialize(ChecklistVirtualObjectKind.Server, CustomerSite.CustomerI3D, CustomerSite.I3D);
			foreach (var server in servers)
			{
				serverPlaceholder.Children.AddSorted(IoC.Get<WinUpdateDeviceTreeItemModel>().Initialize(server), x => x.DisplayText);
			}

			var workstationPlaceholder = IoC.Get<WinUpdateDeviceCategoryTreeItemModel>().Initialize(ChecklistVirtualObjectKind.Workstation, CustomerSite.CustomerI3D, CustomerSite.I3D);
			foreach (var workstation in workstations)
			{
				workstationPlaceholder.Children.AddSorted(IoC.Get<WinUpdateDeviceTreeItemModel>().Initialize(workstation), x => x.DisplayText);
			}
			
			// Server category first, workstation category second; this runs once per node because
			// of the IsLoaded guard.
			Children.AddMany(serverPlaceholder, workstationPlaceholder);
			IsLoaded = true;
			IsLoading = false;
		}
	}
}
