/*
 * Represents a single IGEL thin client in the navigation tree. Initialize stores the device record
 * and builds the context menu. LoadData then adds comment, custom category and document children,
 * and the first read of ContentViewModel creates the client dashboard. Deletion goes through the
 * asset management service in two ways. DeleteDevice asks the user first, then removes this node
 * and its grid row from the parent. DeleteDeviceByParent only calls the service and leaves the
 * tree updates to the parent's delete-all loop.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DevExpress.Xpf.Core;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.IgelClientDashboard;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments ;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Igel
{
public class IgelSystemTreeItemViewModel : TreeItemViewModel
	{
		private readonly IAssetManagementServerService _browser;
        private readonly IMessageManager _messageManager;
		/// <summary>
		/// Created on the first read of ContentViewModel and reused on every later read.
		/// </summary>
		private object _contentViewModel;

		private TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO _device ;

		public IgelSystemTreeItemViewModel( IEventAggregator eventAggregator , IAssetManagementServerService browser , IMessageManager messageManager )
			: base( eventAggregator )
		{
			_browser = browser;
			_messageManager = messageManager;
			Image = new BitmapImage(ResourceLinks.Igel);
			// A frozen Freezable cannot be modified afterwards and may be used from other threads.
			Image.Freeze();
		}

		public TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO Device
		{
			get => _device ;
            // Set raises the change notice for Device; being private, the setter is reached only
            // through Initialize.
            private set => Set( ref _device , value ) ;
		}


		public override object ContentViewModel
		{
			get
			{
				if (_contentViewModel == null)
				{
					_contentViewModel = IoC.Get<IgelClientDashboardViewModel>();
					// The task from Initialize is discarded, so the dashboard is returned at once
					// while it loads, using the Device current at that first read.
					_ = ((IgelClientDashboardViewModel)_contentViewModel).Initialize(Device);
				}

				return _contentViewModel;
			}
			protected set => _contentViewModel = value;
		}

		/// <summary>
		/// Meant to be called once per instance, since each call appends another delete entry to
		/// ContextMenu.
		/// </summary>
		public void Initialize(TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO device)
		{
			Device = device;
			GenerateContextMenu();
        }

		/// <summary>
		/// Null until Initialize has set Device.
		/// </summary>
		public override string DisplayText => Device?.ShortName;

		private async void DeleteDevice()
		{
            MessageBoxResult result = DXMessageBox.Show( LocalizedStrings.DeleteDevice_WollenSieDiesesGerätWirklichUnwiderruflichLöschen , LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen , MessageBoxButton.YesNo , MessageBoxImage.Warning ) ;

            if ( result != MessageBoxResult.Yes )
            {
                return ;
            }

            Result deleteMobileDevices ;
            using ( LoadingWindow.Show( LocalizedStrings.DeleteChildren_LöscheGerät ) )
            {
                // The service takes a list of ids; here the list holds only this device's I3D.
                deleteMobileDevices = await _browser.DeleteAssetManagementDevices( Device.I3D.ObjectToList() ) ;
                // With no parent, a successful delete changes nothing in the tree.
                if ( deleteMobileDevices.IsSuccess && Parent != null )
                {
                    Parent.Children.Remove( this ) ;
                    // The parent's grid is refreshed after this node and its row are removed.
                    ( Parent as DeviceTypeIgelSystemTreeItemViewModel )?.RemoveDeviceRow( Device.I3D ) ;
                    // The lambda only supplies the property name Data; the notice is raised on
                    // Parent, so the parent's grid re-reads its rows.
                    Parent.NotifyOfPropertyChange( () => Data ) ;
                }
            }

            // Checked once the loading window has been disposed.
            if ( deleteMobileDevices.IsError )
            {
                // The localized format receives a line break and the service message as its two
                // arguments.
                _messageManager.ShowError( string.Format( LocalizedStrings.DeleteDevice_EsIstFolgenderFehlerBeimLöschenDesGerätesAufgetreten01 , Environment.NewLine , deleteMobileDevices.Message ) , LocalizedStrings.Error , MessageBoxButton.OK , System.Windows.MessageBoxImage.Error ) ;
            }
        }

		/// <summary>
		/// Shows no confirmation and changes no tree state; the caller removes this node and its
		/// row when the result succeeds.
		/// </summary>
		public async Task<Result> DeleteDeviceByParent()
		{
			Result deleteMobileDevices = await _browser.DeleteAssetManagementDevices(Device.I3D.ObjectToList());
			return deleteMobileDevices;
        }

		private void GenerateContextMenu()
		{
			// Unlike the parent's delete-all entry, this entry depends only on the login kind, not
			// on the DeleteCustomer feature.
			if (TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.DocuCheck)
			{
				ContextMenu.Add(new MenuItemViewModel(DeleteDevice, LocalizedStrings.AuthorisationAnalysisDeviceTreeItemViewModel_GerätLöschen, ResourceLinks.Images.Delete));
			}
		}

		/// <summary>
		/// Requires Initialize first, since Device supplies the ids; children are added as
		/// comments, custom categories, then documents.
		/// </summary>
		public override Task LoadData()
		{
            CustomCommentRootTreeItemViewModel customComment = IoC.Get<CustomCommentRootTreeItemViewModel>() ;
            customComment.Initialize( Device.CustomerI3D , Device.I3D , Bradefen.Interfaces.BradefenObjectKindNumeric.AssetManagementDevice) ;

            Children.Add( customComment ) ;

            CustomCategoryColumnTreeItemViewModel customCategory = IoC.Get<CustomCategoryColumnTreeItemViewModel>() ;
            // The object type is passed as the assembly-qualified name of
            // AssetManagementDeviceDTO.
            customCategory.Initialize( Device.I3D , Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind.Device , Device.CustomerI3D , typeof( Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO ).AssemblyQualifiedName ) ;

            Children.Add( customCategory ) ;

            DeviceDocumentRootTreeItemViewModel deviceDocument = IoC.Get<DeviceDocumentRootTreeItemViewModel>() ;
            deviceDocument.Initialize(Bradefen.Interfaces.BradefenObjectKindNumeric.AssetManagementDevice, Bradefen.Data.Entities.Administration.FileManagement.DirectoryReferenceKind.AssetManagementDevice);

            Children.Add( deviceDocument ) ;

            // Nothing here awaits, so a completed task is returned.
            return Task.CompletedTask;
        }
    }
}
