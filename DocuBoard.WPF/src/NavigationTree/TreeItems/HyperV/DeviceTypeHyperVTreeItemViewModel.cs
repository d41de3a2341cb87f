/*
 * Builds the Hyper-V hosts node for one customer and, optionally, one site. Initialize stores the
 * ids. LoadData asks the service for the customer's Hyper-V host records, keeps those of the site
 * and adds one host child per record. The grid reads Data, rebuilt on every get from the host
 * children's Server objects, and Columns names properties of those objects. The context menu
 * creates a report for the parent customer and, when allowed, deletes every host child through
 * that child's own delete call.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Xpf.Core;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Converter;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV
{
	public class DeviceTypeHyperVTreeItemViewModel : TreeItemViewModel
	{
		private readonly IReportManager _reportManager;
		private readonly IAssetManagementHvServerService _service;
		private int _customerI3D;
		private int? _customerSiteI3D;

		public DeviceTypeHyperVTreeItemViewModel(
			IEventAggregator eventAggregator,
			IAssetManagementHvServerService service,
			IReportManager reportManager)
			: base(eventAggregator)
		{
			_service = service;
			_reportManager = reportManager;

			// The report entry is always added; the delete entry below needs both the
			// DeleteCustomer feature and a login kind other than DocuCheck.
			ContextMenu.Add(
				new MenuItemViewModel(
					CreateReport,
					LocalizedStrings.CreateReport,
					ResourceLinks.Images.Report));

			Image = new BitmapImage(ResourceLinks.HyperV);

			if (Features.DeleteCustomer && TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.DocuCheck)
			{
				ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.AlleDatenLöschen,
					ResourceLinks.Images.Delete));
			}
		}

		public override string DisplayText => LocalizedStrings.HyperVHosts;

		/// <summary>
		/// nameof keeps only the last identifier, so this column binds to a property named Hostname
		/// on each Server object in Data, not on the tree items.
		/// </summary>
		public override DisplayColumn[] Columns => new DisplayColumn[3]
		{
			new DisplayColumn(LocalizedStrings.DNSText, nameof(HyperVHostTreeItemViewModel.Server.Hostname), columnWidth: 143),
			new DisplayColumn(LocalizedStrings.HyperVHostView_Betriebsstatus, nameof(HyperVHostTreeItemViewModel.Server.OperationalStatus),
				converter: new HvVComputerOperationalStatusToStringConverter()),
			new DisplayColumn(LocalizedStrings.LetzteInventarisierung, nameof(HyperVHostTreeItemViewModel.Server.LastInventory))
		};

		public override System.Collections.Generic.IList<object> Data =>
			Children.OfType<HyperVHostTreeItemViewModel>()
				.Select(f => (object)f.Server)
				.ToList();


		/// <summary>
		/// Returns this so the call can be chained after IoC.Get; it must run before LoadData, or
		/// the service is queried with customer id 0 and no site filter.
		/// </summary>
		public DeviceTypeHyperVTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
		{
			_customerI3D = customerI3D;
			_customerSiteI3D = customerSiteI3D;
			return this;
		}

		public override async Task LoadData()
		{
			System.Collections.Generic.List<Bradefen.Data.WebServices.Monitoring.AssetManagementHVSystemServiceDTO> hostsDetails =
				(await _service.GetAllAssetManagementHvSystemServiceByCustomer(_customerI3D))
				.Data;

			// A null Data returns without adding children or raising the change notice.
			if (hostsDetails == null) return;

			// Example: with site 5, only records whose CustomerSiteI3D is 5 are kept; with no
			// site, all of the customer's records stay.
			if (_customerSiteI3D.HasValue)
			{
				hostsDetails = hostsDetails.Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();
			}
			foreach (Bradefen.Data.WebServices.Monitoring.AssetManagementHVSystemServiceDTO hyperVHost in hostsDetails)
			{
				HyperVHostTreeItemViewModel viewModel = IoC.Get<HyperVHostTreeItemViewModel>();

				viewModel.Initialize(hyperVHost);

				Children.Add(viewModel);
			}

			// Raised once after all children are added, so the grid re-reads Data.
			NotifyOfPropertyChange(() => Data);
		}

		private async void CreateReport()
		{
			CustomerTreeItemViewModel customerTreeItemViewModel = GetParent<CustomerTreeItemViewModel>();
			// GetParent finds the enclosing customer node; the callback sets CustomerI3D from this
			// node's stored id, and the HyperV group filter is passed along.
			await _reportManager.CreateAndShowReport(customerTreeItemViewModel.Customer,
				delegate (DocumentationReportParameters f) { f.CustomerI3D = _customerI3D; }, ReportGroupFilter.HyperV);
		}

		private async void DeleteChildren()
		{
			var result = DXMessageBox.Show(
				LocalizedStrings.DeviceTypeHyperVTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleHyperVDatenUnwiederruflichLöschen,
				LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo,
				MessageBoxImage.Warning);

			if (result != MessageBoxResult.Yes)
			{
				return;
			}

			using (LoadingWindow.Show(LocalizedStrings.DeviceTypeHyperVTreeItemViewModel_DeleteChildren_HyperVDatenLöschen))
			{
				// Iterates a copy because successful deletes remove items from Children during the
				// loop.
				var toDelete = new System.Collections.Generic.List<TreeItemViewModel>(Children);
				foreach (TreeItemViewModel treeItemViewModel in toDelete)
				{
					// The cast relies on LoadData adding only HyperVHostTreeItemViewModel
					// children; any other child type would throw InvalidCastException here.
					HyperVHostTreeItemViewModel viewModel = (HyperVHostTreeItemViewModel)treeItemViewModel;

					Result deleteServiceFromBradefen = await viewModel.DeleteChildrenByParent();
					// Hosts are deleted one at a time; a failed delete leaves that host in the
					// tree and the loop moves on.
					if (deleteServiceFromBradefen.IsSuccess)
					{
						Children.Remove(viewModel);
					}
				}
			}
		}
	}
}
