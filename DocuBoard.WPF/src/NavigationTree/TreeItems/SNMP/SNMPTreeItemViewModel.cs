/*
 * Represents one SNMP device as a node in the navigation tree, with a context menu of edit, delete
 * and driver actions that depends on the login kind and on feature flags. Initialize stores the
 * device DTO, fetches its server rack image when that feature is on, and adds a printer-count
 * child for printers. LoadData then attaches the comment, category, document, rating and
 * network-scan child roots. Device must be set before LoadData, ContentViewModel or any menu
 * action runs, because all of them dereference it. The change actions open a dialog, send the new
 * value through the SNMP service, and then either update Device in place or move the node to
 * another type group.
 */
using Caliburn.Micro;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.ServerRack;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.ChangeSnmpDeviceName;
using DocuBoard.WPF.Views.ChangeSnmpDeviceType;
using DocuBoard.WPF.Views.ChangeSNMPDeviceSerialNumber;
using DocuBoard.WPF.Views.DataExplorer;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.DataExplorer.SnmpDevices;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotDownload;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkScan;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Rating;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP.PrinterCounts;
using DocuBoard.WPF.Views.ServerRack;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP
{
    public partial class SNMPTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Used here only by DeleteChildrenByParent, to remove the device on the server.
        /// </summary>
        private readonly IAssetManagementServerService _browser;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementSnmpService _snmpService;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Cache for ContentViewModel, created on its first read and reused afterwards.
        /// </summary>
        private SnmpDeviceViewModel _contentViewModel;

        /// <summary>
        /// Prefers the user-set type over the detected one and yields null while Device is null.
        /// The ?? operator falls back only on null, so an empty CustomDeviceType is returned as
        /// empty rather than replaced by DeviceType.
        /// </summary>
        public string DeviceType => Device?.CustomDeviceType ?? Device?.DeviceType;

        public AssetManagementSNMPDetailDTO Device { get; set; }

        private ServerRackDeviceImageDTO _serverRackDeviceImage;

        /// <summary>
        /// Set updates the backing field and raises PropertyChanged for bindings.
        /// </summary>
        public ServerRackDeviceImageDTO ServerRackDeviceImage
        {
            get => _serverRackDeviceImage;
            set => Set(ref _serverRackDeviceImage, value);
        }

        public SNMPTreeItemViewModel(IEventAggregator eventAggregator,
                                     IAssetManagementServerService browser,
                                     IAssetManagementSnmpService snmpService,
                                     IWindowManager windowManager,
                                     IMessageManager messageManager) : base(eventAggregator)
        {
            _browser = browser;
            _snmpService = snmpService;
            _windowManager = windowManager;
            _messageManager = messageManager;

            // Deleting is offered only to logins that are not EndUser; the rename and retype items
            // below are added for every login kind.
            if (TicketManager.LoginKind != WebLoginType.EndUser)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteDevice, LocalizedStrings.AuthorisationAnalysisDeviceTreeItemViewModel_GerätLöschen, ResourceLinks.Images.Delete));
            }

            ContextMenu.Add(new MenuItemViewModel(ChangeDeviceType, LocalizedStrings.ChangeSnmpDeviceTypeViewModel_ChangeSnmpDeviceTypeViewModel_ArtÄndern, ResourceLinks.Images.EditImage));

            ContextMenu.Add(new MenuItemViewModel(ChangeDeviceName, LocalizedStrings.ChangeSnmpDeviceNameViewModel_ChangeSnmpDeviceNameViewModel_NameÄndern, ResourceLinks.Images.EditImage));
            ContextMenu.Add(new MenuItemViewModel(ChangeDeviceSerialNumber, LocalizedStrings.ChangeSNMPDeviceSerialNumberViewModel_ChangeSNMPDeviceSerialNumberViewModel_SeriennummerÄndern, ResourceLinks.Images.EditImage));


            // Both driver depot entries appear only when the DriverDepot feature flag is on.
            if (Features.DriverDepot)
            {
                ContextMenu.Add(new MenuItemViewModel(UploadDriver, LocalizedStrings.DriverDepotUploadViewModel_DriverDepotUploadViewModel_TreiberHochladen, new BitmapImage(ResourceLinks.DriverDepotUpload)));
                ContextMenu.Add(new MenuItemViewModel(DownloadDriver, LocalizedStrings.SNMPTreeItemViewModel_SNMPTreeItemViewModel_TreiberFinden, new BitmapImage(ResourceLinks.DriverDepotDownload)));
            }

            Image = ResourceLinks.SNMP.GetCachedImage();
        }

        /// <summary>
        /// Falls back from custom name to detected name to IP address, each step only on null. For
        /// example, CustomDeviceName null and DeviceName "HP-01" give "HP-01"; if both names are
        /// null, the IP address is shown.
        /// </summary>
        public override string DisplayText => Device?.CustomDeviceName ?? Device?.DeviceName ?? Device?.IPAddress;

        /// <summary>
        /// Expects Device to be set. Each call builds new child items and adds them to Children.
        /// </summary>
        public override async Task LoadData()
        {
            // Repeats the rack image lookup from Initialize, so the image is refreshed when the
            // node loads.
            if (Features.ServerRack)
            {
                var snmpServerRackDeviceImages = await IoC.Get<IServerRackService>().GetServerRackDeviceImages(new ServerRackDeviceImageFilter
                {
                    SnmpI3ds = Device.I3D.ObjectToList()
                });
                // Keeps only the first returned image, or null when the device has none.
                ServerRackDeviceImage = snmpServerRackDeviceImages.Data.FirstOrDefault();
            }

            var customCommentRoot = IoC.Get<CustomCommentRootTreeItemViewModel>();
            // CustomerI3D is passed through unchanged here, while the category root below needs a
            // value and substitutes 0 for null.
            customCommentRoot.Initialize(Device.CustomerI3D, Device.I3D, (BradefenObjectKindNumeric)BradefenObjectKind.AssetManagementSNMP);
            Children.Add(customCommentRoot);

            var customCategoryRoot = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            customCategoryRoot.Initialize(
                                          Device.I3D,
                                          AssetManagementCustomCategoryObjectKind.AssetManagementSNMPDetail,
                                          Device.CustomerI3D ?? 0,
                                          String.Empty);
            Children.Add(customCategoryRoot);

            // The document root's Initialize returns the item itself, so it can be added in one
            // expression.
            Children.Add(IoC.Get<DeviceDocumentRootTreeItemViewModel>().Initialize((BradefenObjectKindNumeric)BradefenObjectKind.AssetManagementSNMP, DirectoryReferenceKind.DeviceDocumentsSNMP));

            var ratingRoot = IoC.Get<RootTreeItemViewModelRating>();
            ratingRoot.Initialize(Device.I3D, (BradefenObjectKindNumeric)BradefenObjectKind.AssetManagementSNMP);
            Children.Add(ratingRoot);

            var authorisationAnalysisTreeItem = IoC.Get<NetworkScanDeviceTreeItemViewModel>();
            authorisationAnalysisTreeItem.Initialize(Device.I3D, (BradefenObjectKindNumeric)BradefenObjectKind.AssetManagementSNMP);
            Children.Add(authorisationAnalysisTreeItem);
        }

        /// <summary>
        /// Sets the device, refreshes the rack image and adds the printer-count child.
        /// ChangeDeviceTypeAsync awaits this on a fresh instance before placing it in the tree.
        /// </summary>
        public async Task Initialize(AssetManagementSNMPDetailDTO device)
        {
            Device = device;
            if (Features.ServerRack)
            {
                var snmpServerRackDeviceImages = await IoC.Get<IServerRackService>().GetServerRackDeviceImages(new ServerRackDeviceImageFilter
                {
                    SnmpI3ds = Device.I3D.ObjectToList()
                });

                ServerRackDeviceImage = snmpServerRackDeviceImages.Data.FirstOrDefault();
            }

            // DisplayText is computed from Device, so bindings must be told it changed once Device
            // is replaced.
            NotifyOfPropertyChange(() => DisplayText);

            // Compares only the detected DeviceType, ignoring case, so "Printer" matches. A device
            // detected as something else but given the custom type "printer" gets no printer-count
            // child.
            if (String.Equals(device?.DeviceType, "printer", StringComparison.InvariantCultureIgnoreCase))
            {
                var rootPrinterCountTreeItemViewModel = IoC.Get<RootPrinterCountTreeItemViewModel>();
                rootPrinterCountTreeItemViewModel.Initialize(Device.I3D);

                Children.Add(rootPrinterCountTreeItemViewModel);
            }
        }

        /// <summary>
        /// Exposes the device as a single data row, shown through the Columns below.
        /// </summary>
        public override IList<object> Data => new[]
                                              {
                                                  Device
                                              };

        /// <summary>
        /// Each column pairs a localized header with the DTO property name it reads from the Data
        /// row.
        /// </summary>
        public override DisplayColumn[] Columns => new[]
                                                   {
                                                       new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_IPAdresse, AssetManagementSNMPDetailDTO.IPAddressPropertyName),
                                                       new DisplayColumn(LocalizedStrings.AgentDeploymentRulesView_Gerätename, AssetManagementSNMPDetailDTO.DevicenamePropertyName),
                                                       new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_Gerätetyp, AssetManagementSNMPDetailDTO.DeviceTypePropertyName),
                                                       new DisplayColumn(LocalizedStrings.SNMPTreeItemViewModel_HTTPUnterstützung, AssetManagementSNMPDetailDTO.SupportsHTTPPropertyName),
                                                       new DisplayColumn(LocalizedStrings.SNMPTreeItemViewModel_HTTPSUnterstützung, AssetManagementSNMPDetailDTO.SupportsHTTPSPropertyName),
                                                       new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_SNMPAktiv, AssetManagementSNMPDetailDTO.SNMPSupportPropertyName),
                                                       new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_SSHAktiv, AssetManagementSNMPDetailDTO.SSHSupportPropertyName),
                                                       new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_TelnetAktiv, AssetManagementSNMPDetailDTO.SupportsTelnetPropertyName),
                                                       new DisplayColumn(LocalizedStrings.Beschreibung, AssetManagementSNMPDetailDTO.DescriptionPropertyName),
                                                       new DisplayColumn(LocalizedStrings.ClientAdministrationView_Ort, AssetManagementSNMPDetailDTO.LocationPropertyName),
                                                       new DisplayColumn(LocalizedStrings.LetzteInventarisierung, AssetManagementSNMPDetailDTO.LastSeenDatePropertyName)
                                                   };

        public override object ContentViewModel
        {
            get
            {
                // The detail view model is built on first access. InitializeAsync is not awaited,
                // so the getter returns before loading finishes. It receives Device and
                // ServerRackDeviceImage as they are at that moment, and this class does not pass
                // it later changes.
                if (_contentViewModel == null)
                {
                    _contentViewModel = IoC.Get<SnmpDeviceViewModel>();
                    _contentViewModel.InitializeAsync(Device, ServerRackDeviceImage, true).Forget();
                }

                return _contentViewModel;
            }
        }

        private void UploadDriver()
        {
            var dataviewModel = IoC.Get<DriverDepotUploadViewModel>();
            // Passes the parent node's display text, not this device's, as the initial value for
            // the upload dialog.
            dataviewModel.Initialize(Parent.DisplayText).Forget();
            var settings = WindowSettings.WithSize(950, 600, 700, 600);
            // Not awaited, so the menu handler returns while the dialog is still open.
            _windowManager.ShowDialogAsync(dataviewModel, settings: settings);
        }

        private void DownloadDriver()
        {
            var dataviewModel = IoC.Get<DriverDepotDownloadViewModel>();
            dataviewModel.Initialize(true);
            var settings = WindowSettings.WithSize(950, 600, 700, 600);
            _windowManager.ShowDialogAsync(dataviewModel, settings: settings);
        }

        /// <summary>
        /// The async void wrapper lets the task-returning method serve as a menu callback.
        /// </summary>
        private async void ChangeDeviceType()
        {
            await ChangeDeviceTypeAsync();
        }

        private async Task ChangeDeviceTypeAsync()
        {
            var viewModel = IoC.Get<ChangeSnmpDeviceTypeViewModel>();
            // Initialize is started without awaiting, and the field is prefilled right after, with
            // the custom type if it has non-whitespace text and otherwise the detected type.
            viewModel.Initialize().Forget();
            if (!string.IsNullOrWhiteSpace(Device.CustomDeviceType))
                viewModel.CustomDeviceField = Device.CustomDeviceType;
            else
                viewModel.CustomDeviceField = Device.DeviceType;

            bool? dialogResult = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight);

            // Only an explicit false cancels; a null dialog result continues to the save.
            if (dialogResult == false)
                return;

            // The service returns the updated DTO, which is used below to rebuild the node in its
            // new group.
            var result = await _snmpService.SetSnmpDetailCustomDeviceType(new SetSNMPDetailCustomDeviceTypeRequest
            {
                AssetManagementSNMPDetailI3D = Device.I3D,
                CustomDeviceType = viewModel.CustomDeviceField
            });

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.EsIstFolgenderFehlerBeimSetzenDesTypenAufgetreten01, Environment.NewLine, result.Message));
                return;
            }

            // The tree groups devices by type, so a retyped device cannot stay in its current
            // group. It is removed, and its group is removed from the grandparent when it becomes
            // empty.
            Parent.Children.Remove(this);
            if (Parent.Children.Count == 0)
            {
                Parent.Parent.Children.Remove(Parent);
            }

            // The replacement node is a new instance whose Initialize is awaited so that
            // DisplayText and any printer child are in place before insertion.
            var newTreeItem = IoC.Get<SNMPTreeItemViewModel>();
            await newTreeItem.Initialize(result.Data);

            // Walks up to the SNMP root, whose children are the type groups.
            var snmpRootTreeItem = GetParent<DeviceTypSNMPTreeItemViewModel>();

            // A group is matched when its DisplayText equals the new custom type exactly.
            var treeItem = snmpRootTreeItem.Children
                                           .OfType<SNMPGroupedTreeItemViewModel>()
                                           .FirstOrDefault(f => f.DisplayText == result.Data.CustomDeviceType);

            if (treeItem != null)
            {
                // An existing group takes the new node directly. In the other branch newTreeItem
                // is not used, and the new group is initialized from result.Data instead.
                treeItem.Children.Add(newTreeItem);
            }
            else
            {
                var newParentGroup = IoC.Get<SNMPGroupedTreeItemViewModel>();

                await newParentGroup.Initialize(result.Data.CustomDeviceType, new List<AssetManagementSNMPDetailDTO>
                {
                    result.Data
                });

                // Inserts before the root's last child, so that child stays last. For example,
                // with 5 children the group goes to index 4. This requires the root to have at
                // least one child.
                snmpRootTreeItem.Children.Insert(snmpRootTreeItem.Children.Count - 1, newParentGroup);
            }
        }

        private async void ChangeDeviceName()
        {
            await ChangeDeviceNameAsync();
        }

        private async Task ChangeDeviceNameAsync()
        {
            // Created directly rather than through IoC, and no Initialize call is made before the
            // dialog opens.
            var viewModel = new ChangeSnmpDeviceNameViewModel();
            if (!string.IsNullOrWhiteSpace(Device.CustomDeviceName))
                viewModel.CustomDeviceField = Device.CustomDeviceName;
            else
                viewModel.CustomDeviceField = Device.DeviceName ?? "";
            bool? dialogResult = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight);

            if (dialogResult == false)
                return;

            // The name request reuses SetSNMPDetailCustomDeviceTypeRequest, and the new name is
            // carried in its CustomDeviceType property.
            var result = await _snmpService.SetSnmpDetailCustomDeviceName(new SetSNMPDetailCustomDeviceTypeRequest
            {
                AssetManagementSNMPDetailI3D = Device.I3D,
                CustomDeviceType = viewModel.CustomDeviceField
            });

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.EsIstFolgenderFehlerBeimSetzenDesTypenAufgetreten01, Environment.NewLine, result.Message));
                return;
            }

            // The server's copy replaces Device. Renaming does not affect grouping, so the node
            // stays in place and only its text is refreshed.
            Device = result.Data;
            NotifyOfPropertyChange(() => DisplayText);
        }

        private async void ChangeDeviceSerialNumber()
        {
            await ChangeDeviceSerialNumberAsync();
        }

        private async Task ChangeDeviceSerialNumberAsync()
        {
            var viewModel = new ChangeSNMPDeviceSerialNumberViewModel();
            // Null serial numbers are shown as empty text in the dialog.
            viewModel.CustomSNMPSerialNumber = Device.SerialNumber ?? "";
            bool? dialogResult = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight);

            if (dialogResult == false)
                return;

            // The edited serial number is written into the current Device before the whole DTO is
            // saved, so on a failed save the local Device still holds the edited value.
            Device.SerialNumber = viewModel.CustomSNMPSerialNumber;
            var result = await _snmpService.SaveAssetManagementSnmpDetail(Device);

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.EsIstFolgenderFehlerBeimSetzenDerSeriennummerAufgetreten01, Environment.NewLine, result.Message));
                return;
            }

            Device = result.Data;
            NotifyOfPropertyChange(() => Device.SerialNumber);
        }

        private async void DeleteDevice()
        {
            // Any answer other than Yes, including closing the box, aborts without contacting the
            // server.
            if (DXMessageBox.Show(LocalizedStrings.SNMPTreeItemViewModel_DeleteDevice_WollenSieDiesesGerätWirklichUnwiederruflichLöschen,
                                  LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen,
                                  MessageBoxButton.YesNo,
                                  MessageBoxImage.Warning) != MessageBoxResult.Yes)
            {
                return;
            }

            // The loading window is disposed when the using block ends, after the delete call
            // finishes, whether or not it succeeded.
            using (LoadingWindow.Show(LocalizedStrings.DeleteChildren_LöscheGerät))
            {
                var result = await DeleteChildrenByParent();
                if (result.IsSuccess)
                {
                    // The node is removed only after a successful delete; on failure it stays and
                    // no message is shown here.
                    Parent?.Children.Remove(this);
                }
            }
        }

        /// <summary>
        /// Public so other code can delete the device on the server by its I3D. It returns the
        /// service result unchanged and does not touch the tree.
        /// </summary>
        public async Task<Result> DeleteChildrenByParent()
        {
            return await _browser.DeleteAssetManagementSnmpDetailById(Device.I3D);
        }
    }
}
