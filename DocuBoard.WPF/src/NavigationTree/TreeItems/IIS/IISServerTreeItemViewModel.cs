/*
 * View model for one IIS server node in the navigation tree. Initilize stores the server DTO, and
 * every later member reads it: the display text, LoadData, both delete paths and site selection.
 * So Initilize must run before the node is shown or loaded. LoadData builds the child nodes:
 * comments, custom categories, device documents, then one node per website fetched from the
 * service. Data turns the website children back into DTOs for the grid that Columns describes. The
 * context menu offers remote desktop, deletion and site selection; a confirmed site selection
 * reloads the customer's sites subtree.
 */
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Customer;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Zenvirix.MVVM.Util.Util.Extensions;
using LocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;
using ResourceLinks = DocuBoard.WPF.Resources.ResourceLinks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
	using Constants = DocuBoard.WPF.Helpers.Constants;

	public class IISServerTreeItemViewModel : TreeItemViewModel
	{
		/// <summary>
		/// Service used both to fetch this server's websites and to delete the server by its I3D.
		/// </summary>
		private readonly IAssetManagementIisServerService _assetManagementServerService;
		/// <summary>
		/// Used only to show the site-selection dialog in SelectSite.
		/// </summary>
		private readonly IWindowManager _windowManager;

		public IISServerTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementIisServerService assetManagementServerService, IWindowManager windowManager)
			: base(eventAggregator)
		{
			_assetManagementServerService = assetManagementServerService;
			_windowManager = windowManager;
			// Menu items appear in the order they are added: remote desktop first, then delete if
			// allowed, then site selection.
			ContextMenu.Add(new MenuItemViewModel(ConnectRDP, LocalizedStrings.DHCPServerTreeItemViewModel_DHCPServerTreeItemViewModel_RemoteDesktopVerbinden, ResourceLinks.Images.ApplicationServer));
			// Users with the AM login kind never get a delete entry on this node.
			if (TicketManager.LoginKind != WebLoginType.AM)
				ContextMenu.Add(new MenuItemViewModel(DeleteDevice, LocalizedStrings.IISServerTreeItemViewModel_IISServerTreeItemViewModel_IISServerLöschen, ResourceLinks.Images.Delete));
			ContextMenu.Add(new MenuItemViewModel(SelectSiteSync, LocalizedStrings.WindowsSystemTreeItemViewModel_WindowsSystemTreeItemViewModel_Infrastrukturstandort_auswählen, new BitmapImage(ResourceLinks.Site16)));
			Image = new BitmapImage(ResourceLinks.IIS);
		}

		public override string DisplayText
		{
			// Reads IISServer directly, so it fails with a NullReferenceException before Initilize
			// has run. ConnectRDP also uses this value as the target host for mstsc.
			get { return IISServer.ServerName; }
		}

		/// <summary>
		/// Set only by Initilize; the constructor leaves it null.
		/// </summary>
		public AssetManagementIISServerDTO IISServer { get; private set; }

		public override IList<object> Data
		{
			get
			{
				// OfType keeps only website children and skips the comment, category and document
				// nodes. Example: after LoadData with 3 websites, Children holds 6 items but Data
				// returns 3 website DTOs.
				return Children.OfType<IISWebsiteTreeItemViewModel>()
					.Select(f => f.Website).ToList<object>();
			}
		}


		public override DisplayColumn[] Columns
		{
			get
			{

				// A new array is built on every get. The first column is the last inventory stamp
				// with a localized header. Then come two blocks of custom-category columns, plain
				// and Mk_, in the same field order. Each of those columns uses one constant as
				// both header and binding key.
				return new DisplayColumn[] {
					new DisplayColumn(LocalizedStrings.LetzteInventarisierung,Constants.SyncStamp),
					new DisplayColumn(Constants.CustomCategoriesIIS_Customer, Constants.CustomCategoriesIIS_Customer),
					new DisplayColumn(Constants.CustomCategoriesIIS_Location,    Constants.CustomCategoriesIIS_Location),
					new DisplayColumn(Constants.CustomCategoriesIIS_Contact,      Constants.CustomCategoriesIIS_Contact),
					new DisplayColumn(Constants.CustomCategoriesIIS_Department,   Constants.CustomCategoriesIIS_Department),
					new DisplayColumn(Constants.CustomCategoriesIIS_Cost,        Constants.CustomCategoriesIIS_Cost),
					new DisplayColumn(Constants.CustomCategoriesIIS_Cost_Unit,    Constants.CustomCategoriesIIS_Cost_Unit),
					new DisplayColumn(Constants.CustomCategoriesIIS_Building,     Constants.CustomCategoriesIIS_Building),
					new DisplayColumn(Constants.CustomCategoriesIIS_Floor,        Constants.CustomCategoriesIIS_Floor),
					new DisplayColumn(Constants.CustomCategoriesIIS_Room,        Constants.CustomCategoriesIIS_Room),
					new DisplayColumn(Constants.CustomCategoriesIIS_Cost_Bearer,  Constants.CustomCategoriesIIS_Cost_Bearer),
					new DisplayColumn(Constants.CustomCategoriesIIS_Outsourcing,  Constants.CustomCategoriesIIS_Outsourcing),
					new DisplayColumn(Constants.CustomCategoriesIIS_Configuration, Constants.CustomCategoriesIIS_Configuration),
					new DisplayColumn(Constants.CustomCategoriesIIS_Vendor,      Constants.CustomCategoriesIIS_Vendor),
					new DisplayColumn(Constants.CustomCategoriesIIS_Manufacturer, Constants.CustomCategoriesIIS_Manufacturer),
					new DisplayColumn(Constants.CustomCategoriesIIS_Type,        Constants.CustomCategoriesIIS_Type),
					new DisplayColumn(Constants.CustomCategoriesIIS_Model,        Constants.CustomCategoriesIIS_Model),
					new DisplayColumn(Constants.CustomCategoriesIIS_Serial_Number, Constants.CustomCategoriesIIS_Serial_Number),
					new DisplayColumn(Constants.CustomCategoriesIIS_Article_Number, Constants.CustomCategoriesIIS_Article_Number),
					new DisplayColumn(Constants.CustomCategoriesIIS_Status,        Constants.CustomCategoriesIIS_Status),
					new DisplayColumn(Constants.CustomCategoriesIIS_Lifecycle_Status, Constants.CustomCategoriesIIS_Lifecycle_Status),
					new DisplayColumn(Constants.CustomCategoriesIIS_Inventory_Tag,  Constants.CustomCategoriesIIS_Inventory_Tag),
					new DisplayColumn(Constants.CustomCategoriesIIS_Purchased,    Constants.CustomCategoriesIIS_Purchased),
					new DisplayColumn(Constants.CustomCategoriesIIS_Purchase_Price, Constants.CustomCategoriesIIS_Purchase_Price),
					new DisplayColumn(Constants.CustomCategoriesIIS_Warranty_Start,Constants.CustomCategoriesIIS_Warranty_Start),
					new DisplayColumn(Constants.CustomCategoriesIIS_Warranty_End,  Constants.CustomCategoriesIIS_Warranty_End),
					new DisplayColumn(Constants.CustomCategoriesIIS_Maintenance_Contract_Start,    Constants.CustomCategoriesIIS_Maintenance_Contract_Start),
					new DisplayColumn(Constants.CustomCategoriesIIS_Maintenance_Contract_End,   Constants.CustomCategoriesIIS_Maintenance_Contract_End),

					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Customer, Constants.CustomCategoriesIIS_Mk_Customer),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Location,    Constants.CustomCategoriesIIS_Mk_Location),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Contact,      Constants.CustomCategoriesIIS_Mk_Contact),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Department,   Constants.CustomCategoriesIIS_Mk_Department),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Cost,        Constants.CustomCategoriesIIS_Mk_Cost),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Cost_Unit,    Constants.CustomCategoriesIIS_Mk_Cost_Unit),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Building,     Constants.CustomCategoriesIIS_Mk_Building),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Floor,        Constants.CustomCategoriesIIS_Mk_Floor),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Room,        Constants.CustomCategoriesIIS_Mk_Room),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Cost_Bearer,  Constants.CustomCategoriesIIS_Mk_Cost_Bearer),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Outsourcing,  Constants.CustomCategoriesIIS_Mk_Outsourcing),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Configuration, Constants.CustomCategoriesIIS_Mk_Configuration),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Vendor,      Constants.CustomCategoriesIIS_Mk_Vendor),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Manufacturer, Constants.CustomCategoriesIIS_Mk_Manufacturer),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Type,        Constants.CustomCategoriesIIS_Mk_Type),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Model,        Constants.CustomCategoriesIIS_Mk_Model),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Serial_Number, Constants.CustomCategoriesIIS_Mk_Serial_Number),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Article_Number, Constants.CustomCategoriesIIS_Mk_Article_Number),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Status,        Constants.CustomCategoriesIIS_Mk_Status),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Lifecycle_Status, Constants.CustomCategoriesIIS_Mk_Lifecycle_Status),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Inventory_Tag,  Constants.CustomCategoriesIIS_Mk_Inventory_Tag),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Purchased,    Constants.CustomCategoriesIIS_Mk_Purchased),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Purchase_Price, Constants.CustomCategoriesIIS_Mk_Purchase_Price),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Warranty_Start,Constants.CustomCategoriesIIS_Mk_Warranty_Start),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Warranty_End,  Constants.CustomCategoriesIIS_Mk_Warranty_End),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Maintenance_Contract_Start,    Constants.CustomCategoriesIIS_Mk_Maintenance_Contract_Start),
					new DisplayColumn(Constants.CustomCategoriesIIS_Mk_Maintenance_Contract_End,   Constants.CustomCategoriesIIS_Mk_Maintenance_Contract_End),
				};
			}
		}

		/// <summary>
		/// Only stores the DTO; no children are created until LoadData runs.
		/// </summary>
		public void Initilize(AssetManagementIISServerDTO server)
		{
			IISServer = server;
		}

		/// <summary>
		/// Adds to Children without clearing it first. The site-refresh path in SelectSite clears
		/// its target's children before calling LoadData.
		/// </summary>
		public override async Task LoadData()
		{
			var commentRootView = IoC.Get<CustomCommentRootTreeItemViewModel>();
			// The comment node is keyed by customer, server id and object kind; the customer id is
			// passed on as it is, nullable.
			commentRootView.Initialize(IISServer.CustomerI3D, IISServer.I3D, BradefenObjectKindNumeric.AssetManagementIisServer);
			Children.Add(commentRootView);

			var customCategoryRoot = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
			// The category node takes a non-nullable customer id, so a missing customer becomes 0
			// here.
			customCategoryRoot.Initialize(IISServer.I3D, AssetManagementCustomCategoryObjectKind.AssetManagementIisServer, IISServer.CustomerI3D.GetValueOrDefault());
			Children.Add(customCategoryRoot);


			// Whatever Initialize returns is what gets added, so this child is set up and inserted
			// in one expression.
			Children.Add(IoC.Get<DeviceDocumentRootTreeItemViewModel>()
				.Initialize(BradefenObjectKindNumeric.AssetManagementIisServer, Bradefen.Data.Entities.Administration.FileManagement.DirectoryReferenceKind.DeviceDocuments));


			// The service is awaited only after the three fixed children are added, so they always
			// come before the websites. If Data is null, the method returns with just those three.
			var websites = (await _assetManagementServerService.GetAllAssetManagementIisWebsiteByIisServerId(IISServer.I3D)).Data;
			if (websites == null) { return; }
			foreach (var item in websites)
			{
				// Each website gets its own container-resolved view model, initialized with its
				// DTO before it is added.
				var website = IoC.Get<IISWebsiteTreeItemViewModel>();
				website.Initilize(item);
				Children.Add(website);
			}
		}


		/// <summary>
		/// Runs two external programs through one Process instance by changing StartInfo between
		/// the two Start calls. Neither call waits for its process to finish.
		/// </summary>
		private void ConnectRDP()
		{
			try
			{
				var rdconnectProc = new System.Diagnostics.Process();
				rdconnectProc.StartInfo.FileName = Environment.ExpandEnvironmentVariables("%windir%\\System32\\cmdkey.exe");
				// The cmdkey argument names the generic TERMSRV/ target with no host after the
				// slash.
				rdconnectProc.StartInfo.Arguments = "/GENERIC:TERMSRV/";
				rdconnectProc.Start();

				rdconnectProc.StartInfo.FileName = Environment.ExpandEnvironmentVariables("%windir%\\System32\\mstsc.exe");
				// Example: for a server named web01 the arguments become "/Admin /v web01".
				rdconnectProc.StartInfo.Arguments = "/Admin /v " + DisplayText;
				rdconnectProc.Start();
			}
			catch (Exception)
			{
				// The exception object is discarded: only a localized message is logged, and the
				// user sees nothing.
				DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.GuestDeviceTreeItemViewModel_ConnectRDP_Beim_Anmelden_mittels_RemoteDesktop_am_Guest_ist_ein_Fehler_aufgetreten);
			}
		}

		/// <summary>
		/// async void so it can serve as a parameterless menu action; the caller cannot await it.
		/// </summary>
		private async void DeleteDevice()
		{
			// Deletion needs an explicit Yes on a warning dialog; No or closing the box does
			// nothing.
			var result = DXMessageBox.Show(LocalizedStrings.IISServerTreeItemViewModel_DeleteDevice_WollenSieDiesenIISServerWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
			if (result == MessageBoxResult.Yes)
			{
				// The loading window is disposed when the using block ends, after the awaited
				// delete call, so it stays up until the service answers.
				using (LoadingWindow.Show(LocalizedStrings.IISServerTreeItemViewModel_DeleteDevice_LöscheIISServer))
				{
					var apiResult = await _assetManagementServerService.DeleteAssetManagementIisServerById(IISServer.I3D);

					if (apiResult.IsSuccess)
					{
						// The node leaves the tree only on success and only if it has a parent. On
						// failure it stays in place and no message is shown.
						Parent?.Children.Remove(this);
					}
				}
			}
		}

		/// <summary>
		/// Same service delete as the menu action, but with no confirmation, loading window or tree
		/// removal. It hands the Result back to the caller.
		/// </summary>
		public async Task<Result> DeleteChildrenByParent()
		{
			var result = await _assetManagementServerService.DeleteAssetManagementIisServerById(IISServer.I3D);
			return result;
		}

		/// <summary>
		/// Adapts the Task-returning SelectSite to the void-returning action the menu item takes.
		/// </summary>
		private async void SelectSiteSync()
		{
			await SelectSite();
		}

		private async Task SelectSite()
		{
			var viewModel = IoC.Get<DeviceCustomerSiteSelectionViewModel>();
			// A missing customer id becomes 0; the single server is wrapped into a one-item list
			// for the selection view model.
			await viewModel.Initialize(IISServer.CustomerI3D ?? 0, IISServer.ObjectToList());

			// Resizable dialog at 550 by 340. A null or false result is treated as cancel.
			var dialog = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 550, 340);
			if (!dialog.GetValueOrDefault())
				return;

			// The tree is refreshed only when the shape is domain > IIS device-type node > this
			// server. Otherwise the dialog's change is kept, but no node is reloaded.
			if (!(Parent is DeviceTypeIISTreeItemViewModel typeItem) || !(typeItem.Parent is DomainTreeItemViewModel domainItem))
				return;

			switch (domainItem.Parent)
			{
				// Server sits under a customer site: the parent sites collection is rebuilt, since
				// the server may now belong to a different site.
				case CustomerSiteTreeItemViewModel siteItem:
					if (siteItem.Parent is CustomerSitesTreeItemViewModel root)
					{
						// Clear, Refresh, then LoadData started via Forget, so the reload runs in
						// the background and SelectSite returns without waiting.
						root.Children.Clear();
						root.Children.Refresh();
						root.LoadData().Forget();
					}
					break;

				case CustomerTreeItemViewModel customerRoot:
					// Domain sits directly under the customer: reload the customer's sites child
					// instead. If it has none, nothing is refreshed.
					var sitesChild = customerRoot.Children.FirstOrDefault(child => child is CustomerSitesTreeItemViewModel);
					if (sitesChild == null)
						return;
					sitesChild.Children.Clear();
					sitesChild.Children.Refresh();
					sitesChild.LoadData().Forget();
					break;
			}
		}
	}
}
