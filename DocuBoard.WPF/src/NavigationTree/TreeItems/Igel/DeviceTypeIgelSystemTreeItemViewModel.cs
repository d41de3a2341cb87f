/*
 * Builds the IGEL thin clients node for one customer and an optional site. LoadData makes two
 * service calls. The device tree information, filtered to the IGEL device class, becomes one
 * IgelSystemTreeItemViewModel child per device, sorted by short name. A separate devices overview
 * request fills _data, the rows the grid shows through Data and Columns. Tree children and grid
 * rows are therefore separate lists, so every removal must update both: DeleteChildren does so
 * here, and a child deleting itself calls RemoveDeviceRow.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using DevExpress.Xpf.Core;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Igel
{
public class DeviceTypeIgelSystemTreeItemViewModel : TreeItemViewModel
	{
		private readonly IAssetManagementServerService _assetManagementServerService;
        private int _customerI3D;
		private int? _customerSiteI3D;
        /// <summary>
        /// Stays null until the overview call in LoadData succeeds; Data passes it through
        /// EmptyIfNull and RemoveDeviceRow skips it via the null-conditional.
        /// </summary>
        private List<AssetManagementDevicesOverviewDTO> _data;

        public DeviceTypeIgelSystemTreeItemViewModel( IEventAggregator eventAggregator , IAssetManagementServerService assetManagementServerService )
            : base( eventAggregator )
        {
			_assetManagementServerService = assetManagementServerService;
			Image = new System.Windows.Media.Imaging.BitmapImage( ResourceLinks.Igel );
            // The delete-all entry requires both the DeleteCustomer feature and a login kind other
            // than DocuCheck.
            if ( Features.DeleteCustomer && TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.DocuCheck )
            {
                ContextMenu.Add( new MenuItemViewModel( DeleteChildren , LocalizedStrings.DeviceTypeIgelSystemTreeItemViewModel_DeviceTypeIgelSystemTreeItemViewModel_AlleIGELThinClientsLöschen , ResourceLinks.Images.Delete ) );
            }
        }

        public override string DisplayText => LocalizedStrings.DeviceTypeIgelSystemTreeItemViewModel_IGELThinClients;

		public override DisplayColumn[] Columns => new DisplayColumn[]
			                                           {
				                                           new DisplayColumn( LocalizedStrings.DeviceTypeIgelSystemTreeItemViewModel_Kurzbezeichnung , nameof( AssetManagementDevicesOverviewDTO.ShortName ) ) ,
														   new DisplayColumn( LocalizedStrings.DeviceSelectionForLicenseRolloutView_Betriebssystem , nameof( AssetManagementDevicesOverviewDTO.DeviceTitle ) , columnWidth: 250 )
			                                           } ;

		/// <summary>
		/// Returns a new list on every get, so a list taken earlier does not reflect later
		/// removals.
		/// </summary>
		public override IList<object> Data => _data.EmptyIfNull().Cast<object>().ToList();

		/// <summary>
		/// Drops a deleted device's grid row, so Data no longer lists it.
		/// </summary>
		public void RemoveDeviceRow(int deviceI3D) => _data?.RemoveAll( f => f.I3D == deviceI3D );


		/// <summary>
		/// Returns this for chaining after IoC.Get; must run before LoadData, which reads both ids.
		/// </summary>
		public DeviceTypeIgelSystemTreeItemViewModel Initialize(int customerI3D , int? customerSiteI3D)
		{
			_customerI3D = customerI3D;
			_customerSiteI3D = customerSiteI3D;
			return this;
        }

		public override async Task LoadData()
		{
			// ObjectToList wraps each id in a list; with no site set, the null-conditional leaves
			// CustomerSiteI3Ds null.
			Result<List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO>> assetManagementDeviceTreeInformation = await _assetManagementServerService.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter()
			{
				CustomerI3Ds = _customerI3D.ObjectToList() ,
				CustomerSiteI3Ds = _customerSiteI3D?.ObjectToList() ,
			});

			// On error nothing is added and _data keeps its previous value.
			if ( assetManagementDeviceTreeInformation.IsError ) return;

			// Devices with no device class are dropped, along with those of any other class.
			List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO> devices = assetManagementDeviceTreeInformation.Data.Where( f => f.DeviceClass != null && f.DeviceClass == Constants.DeviceClass.IGEL ).ToList();

			foreach ( TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO deviceInformation in devices.OrderBy( x => x.ShortName ) )
			{
				IgelSystemTreeItemViewModel treeItemViewModel = IoC.Get<IgelSystemTreeItemViewModel>() ;

				treeItemViewModel.Initialize( deviceInformation ) ;

				Children.Add( treeItemViewModel ) ;
			}

			// This filter carries only the customer id. If it fails after the children were added,
			// the tree lists the devices while _data stays as it was.
			Result<AssetManagementDevicesOverviewResponseDTO> assetManagementDevicesOverviewsByFilter = await _assetManagementServerService.GetAssetManagementDevicesOverviewsByFilter( new AssetManagementDevicesOverviewFilterDTO()
			{
				CustomerI3D = _customerI3D ,
			} ) ;

			if ( assetManagementDevicesOverviewsByFilter.IsError ) return;
				
			// Data.Result holds the rows; keeping only the IGEL class matches the tree's filter
			// above.
			_data = assetManagementDevicesOverviewsByFilter.Data.Result.Where( f => f.DeviceClass == Constants.DeviceClass.IGEL ).ToList();

		}

		private async void DeleteChildren()
		{
            MessageBoxResult result = DXMessageBox.Show( LocalizedStrings.DeleteChildren_WollenSieWirklichAlleGerätUnwiederruflichLöschen , LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen , MessageBoxButton.YesNo , MessageBoxImage.Warning ) ;

            if ( result != MessageBoxResult.Yes )
            {
                return ;
            }

            using ( LoadingWindow.Show( LocalizedStrings.DeleteChildren_LöscheGerät ) )
            {
                // Copies Children because each successful delete removes from it during the loop.
                var toDelete = new List<TreeItemViewModel>( Children ) ;
                foreach ( TreeItemViewModel treeItemViewModel in toDelete )
                {
                    // Relies on LoadData adding only IgelSystemTreeItemViewModel children; another
                    // type would throw InvalidCastException.
                    IgelSystemTreeItemViewModel viewModel = ( IgelSystemTreeItemViewModel ) treeItemViewModel ;

                    Result deleteDeviceByParent = await viewModel.DeleteDeviceByParent() ;
                    // On success both the tree child and the grid row with the same I3D are
                    // removed; a failed delete leaves both in place.
                    if ( deleteDeviceByParent.IsSuccess )
                    {
                        Children.Remove( treeItemViewModel ) ;
                        RemoveDeviceRow( viewModel.Device.I3D ) ;
                    }
                }
            }
        }
    }
}
