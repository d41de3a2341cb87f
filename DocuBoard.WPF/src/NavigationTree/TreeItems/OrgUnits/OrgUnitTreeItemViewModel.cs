/*
 * Tree node for one asset-management organizational unit. Its display text comes from
 * OrgUnit.Name, its content is a list view model built over its children, and its grid columns and
 * data cover only the Windows devices among those children. LoadData fetches the unit's items and
 * adds one child node for each Windows device, SNMP device, SQL server, DHCP server and VM host.
 * The edit and delete menu entries are offered unless the login kind is Schulung. Initialize must
 * set OrgUnit first, because the display text, LoadData and both menu actions all dereference it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using TaldaLia.Bradefen.WebServices.Entities.Help;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.DataExplorer.OrgUnitListView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;
using DocuBoard.WPF.Views.OrgUnitMangement;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.OrgUnits
{
	public class OrgUnitTreeItemViewModel : TreeItemViewModel
	{
		private readonly IAssetMangementOrgUnitServerService _orgUnitService;
		private readonly IWindowManager _windowManager;

		public OrgUnitTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager, IAssetMangementOrgUnitServerService orgUnitService)
			: base(eventAggregator)
		{
			_windowManager = windowManager;
			_orgUnitService = orgUnitService;

			// The same login check guards each menu item separately, so in a Schulung session the
			// node has no edit or delete entry.
			if (TicketManager.LoginKind != WebLoginType.Schulung)
				this.ContextMenu.Add(new MenuItemViewModel(this.EditOrgUnit, LocalizedStrings.OrgUnitTreeItemViewModel_OrgUnitTreeItemViewModel_OrganisationseinheitBearbeiten, ResourceLinks.Images.EditImage));
			if (TicketManager.LoginKind != WebLoginType.Schulung)
				this.ContextMenu.Add(new MenuItemViewModel(this.DeleteOrgUnit, LocalizedStrings.OrgUnitTreeItemViewModel_OrgUnitTreeItemViewModel_OrganisationseinheitLöschen, ResourceLinks.Images.Delete));

			Image = new BitmapImage(ResourceLinks.OrgUnit);
		}

		public AssetManagementOrgUnitDTO OrgUnit { get; set; }

		public override string DisplayText => this.OrgUnit.Name;

		/// <summary>
		/// Each read builds a new list view model over the live Children collection and passes
		/// itself along as the owning node.
		/// </summary>
		public override object ContentViewModel => new OrgUnitListViewModel(_orgUnitService, Children, _eventAggregator, this);

		public override DisplayColumn[] Columns
		{
			get
			{
				return new DisplayColumn[]
				{
					new(LocalizedStrings.DeviceTypeIgelSystemTreeItemViewModel_Kurzbezeichnung, DynamicListViewColumnGenerator.ColumnNameItemName),
					new(LocalizedStrings.OrgUnitTreeItemViewModel_Langbezeichnung, DynamicListViewColumnGenerator.ColumnNameItemDescription),
					new(LocalizedStrings.OrgUnitTreeItemViewModel_GarantieEnde, DynamicListViewColumnGenerator.ColumnNameItemGuaranteeTill),
					new(LocalizedStrings.DeploymentJobTemplateView_ErstelltAm, DynamicListViewColumnGenerator.ColumnNameItemCreated),
					new(LocalizedStrings.LetztesUpdate, DynamicListViewColumnGenerator.ColumnNameItemLastUpdated),
					new(LocalizedStrings.OrgUnitTreeItemViewModel_InvenigateCrawlerVersion, DynamicListViewColumnGenerator.ColumnNameItemInventoryCrawlerVersion)
				};
			}
		}

		/// <summary>
		/// Only WindowsSystemTreeItemViewModel children contribute rows, one per Device. SNMP, SQL,
		/// DHCP and VM host children do not appear in this grid data.
		/// </summary>
		public override IList<object> Data => this.Children.OfType<WindowsSystemTreeItemViewModel>().Select(f => f.Device).ToList<object>();

		private void DeleteOrgUnit()
		{
			var dialog = System.Windows.MessageBox.Show(LocalizedStrings.OrgUnitTreeItemViewModel_DeleteOrgUnit_OrganisationseinheitWirklichLöschen, LocalizedStrings.Löschen, MessageBoxButton.YesNo);
			// The unit is deleted only when the user answers Yes. The node is then removed from
			// the children of its nearest OrgUnitsRootTreeItemViewModel ancestor.
			if (dialog == MessageBoxResult.Yes)
			{
				_orgUnitService.DeleteAssetManagementOrgUnit(OrgUnit.I3D);
				var rootTreeItem = this.GetParent<OrgUnitsRootTreeItemViewModel>();
				rootTreeItem.Children.Remove(this);
			}
		}

		/// <summary>
		/// This async void wrapper lets the parameterless menu action start the awaitable edit
		/// flow.
		/// </summary>
		private async void EditOrgUnit()
		{
			await this.EditOrgUnitAsync();
		}

		private async Task EditOrgUnitAsync()
		{
			// The nearest customer ancestor supplies the customer I3D for the dialog. The dialog
			// is opened with an empty device list.
			var customer = this.GetParent<Customer.CustomerTreeItemViewModel>();

			var viewmodel = IoC.Get<OrgUnitMangementViewModel>();
			await viewmodel.Initialize(customer.Customer.I3D, this.OrgUnit, new List<AssetManagementDeviceDTO>());
			var result = await this._windowManager.ShowDialogAsync(viewmodel);
			// A null dialog result counts as false, so closing the dialog without confirming
			// changes nothing.
			if (result.GetValueOrDefault())
			{
				var item = IoC.Get<OrgUnitTreeItemViewModel>();
				item.Initialize(viewmodel.SavedUnit);
				// Only the unit data and its display text are refreshed. The children that were
				// already loaded stay as they are.
				this.OrgUnit = viewmodel.SavedUnit;
				this.NotifyOfPropertyChange(() => this.DisplayText);
			}
		}

		public void Initialize(AssetManagementOrgUnitDTO unit)
		{
			this.OrgUnit = unit;
			this.NotifyOfPropertyChange(() => this.DisplayText);
		}

		public override async Task LoadData()
		{
			var result = await _orgUnitService.GetItemsFromOrgUnit(this.OrgUnit.I3D);

			// Windows devices need a second request that fetches tree information for all their
			// I3Ds at once. If that request reports an error, no Windows children are added, but
			// the other kinds below still load.
			if (result.Data.WindowsDevices != null && result.Data.WindowsDevices.Any())
			{
				var informationResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter()
				{
					I3Ds = result.Data.WindowsDevices.Select(x => x.I3D).ToList()
				});

				if (!informationResult.IsError)
				{
					foreach (var deviceData in informationResult.Data)
					{
						var systemTreeItemViewModel = IoC.Get<WindowsSystemTreeItemViewModel>();
						systemTreeItemViewModel.Initialize(deviceData);
						this.Children.Add(systemTreeItemViewModel);
					}
				}
			}

			// Each collection is skipped when it is null. Children are added in this order:
			// Windows, SNMP, SQL, DHCP and then VM hosts. Nothing is cleared first, so repeated
			// loads add the children again.
			if (result.Data.SNMPDevices != null)
			{
				foreach (var device in result.Data.SNMPDevices)
				{
					var viewModel = IoC.Get<SNMP.SNMPTreeItemViewModel>();
					// Unlike the other kinds, each SNMP node's initialization is awaited one
					// device at a time before the node is added.
					await viewModel.Initialize(device);
					this.Children.Add(viewModel);
				}
			}

			if (result.Data.SQLServer != null)
			{
				foreach (var device in result.Data.SQLServer)
				{
					var viewModel = IoC.Get<SQL.SQLServerTreeItemViewModel>();
					viewModel.Initialize(device);
					this.Children.Add(viewModel);
				}
			}

			if (result.Data.DHCPServer != null)
			{
				foreach (var device in result.Data.DHCPServer)
				{
					var viewModel = IoC.Get<DHCP.DHCPServerTreeItemViewModel>();
					viewModel.Initialize(device);
					this.Children.Add(viewModel);
				}
			}

			if (result.Data.VmHosts != null)
			{
				foreach (var device in result.Data.VmHosts)
				{
					var viewModel = IoC.Get<EvteTo.EvteToHostTreeItemViewModel>();
					viewModel.Initialize(device);
					this.Children.Add(viewModel);
				}
			}
		}
	}
}
