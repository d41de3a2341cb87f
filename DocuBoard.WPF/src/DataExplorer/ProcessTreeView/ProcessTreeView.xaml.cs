/*
 * Code-behind for a DevExpress tree-list that shows the view model's process table and accepts
 * items dragged from the navigation tree as new process members. When the DataContext changes, it
 * subscribes to the view model and rebuilds the columns each time Table changes. The
 * column-generation handler uses a shared flag to give the first column the device templates and
 * every later column a header template. The column context menu looks for that header template to
 * offer editing and deleting a process. Drag-over and drop both find the dragged TreeItemViewModel
 * and turn it into an AssetManagementProcessItemsDTO through CreateProcessItems overloads chosen
 * at runtime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Processes;
using DevExpress.Xpf.Grid;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.ProcessTreeView.DataTable;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.DNS;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Exchange;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software;
using TaldaLia.Bradefen.WebServices.Entities;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.DataExplorer.ProcessTreeView
{
    /// <summary>
    /// Interaction logic for ProcessTreeView.xaml
    /// </summary>
    public partial class ProcessTreeView
    {
        public ProcessTreeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Calling the handler by hand with the Table name builds columns for a table that was
        /// already set before the subscription existed, since no PropertyChanged event would arrive
        /// for it.
        /// </summary>
        private void ProcessTreeView_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
                ViewModelOnPropertyChanged(ViewModel, new System.ComponentModel.PropertyChangedEventArgs(nameof(ViewModel.Table)));
            }
        }

        /// <summary>
        /// Tells ProcessTree_OnAutoGeneratingColumn whether the first column of the current table
        /// has been handled: false means the next generated column gets the device templates, and
        /// true means it gets the process header template.
        /// </summary>
        private bool _isProcessColumn;
        private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Table))
            {
                // The reset has to come before PopulateColumns, because the auto-generating
                // handler reads the flag for each column it generates; without it a rebuilt table
                // would have no device column.
                _isProcessColumn = false;
                ProcessTree.PopulateColumns();

                // Once the columns are regenerated, their widths are fitted to the new content.
                ProcessTree.View.BestFitColumns();
            }
        }


        /// <summary>
        /// This is null whenever the DataContext is not a ProcessTreeViewModel. Only the
        /// DataContext handler checks for that; the other members use the value directly.
        /// </summary>
        public ProcessTreeViewModel ViewModel
        {
            get { return DataContext as ProcessTreeViewModel; }
        }

        /// <summary>
        /// This is an async void handler, so the event returns at the first await that does not
        /// complete at once. For overloads built on Task.FromResult the await completes
        /// synchronously, so setting None below still happens within the event.
        /// </summary>
        private async void ProcessTree_OnDragOver(object sender, DragEventArgs e)
        {
            // This is null when no format in the data object names a TreeItemViewModel type, for
            // example a drag from outside the navigation tree.
            var treeItemViewModel = GetTreeItemViewModel(e.Data);
            if (treeItemViewModel == null)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            var customer = treeItemViewModel.GetParent<CustomerTreeItemViewModel>();
            // Items are only accepted when they belong to the same customer as the one this view
            // shows. Items outside any customer node are refused as well. This is checked before
            // the await below, as effects set after the event has returned are ignored.
            if (customer == null || customer.Customer.I3D != this.ViewModel.CustomerI3D)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            // Casting to dynamic resolves the CreateProcessItems overload from the dragged item's
            // runtime type. Any item type without its own overload falls through to the
            // TreeItemViewModel overload, which returns null at once, so the drag shows no drop effect.
            AssetManagementProcessItemsDTO target = await CreateProcessItems((dynamic)treeItemViewModel);

            if (target == null)
                e.Effects = DragDropEffects.None;
        }

        /// <summary>
        /// Here the dragged item is resolved again and built into a DTO, which goes to AddDevices.
        /// A null result means the item type has no overload of its own, and the drop is then
        /// ignored.
        /// </summary>
        private async void ProcessTree_OnDrop(object sender, DragEventArgs e)
        {
            var treeItemViewModel = GetTreeItemViewModel(e.Data);
            if (treeItemViewModel == null)
                return;

            AssetManagementProcessItemsDTO target = await CreateProcessItems((dynamic)treeItemViewModel);

            if (target != null)
            {
                ViewModel.AddDevices(target);
            }
        }

        /// <summary>
        /// Each format string is read as a type name. Type.GetType returns null for names it cannot
        /// resolve, such as ordinary clipboard formats, and IsAssignableFrom(null) is false, so
        /// those formats are skipped. The first format whose type is a TreeItemViewModel or derives
        /// from it is used.
        /// </summary>
        private TreeItemViewModel GetTreeItemViewModel(IDataObject data)
        {
            string[] formats = data.GetFormats();
            foreach (string format in formats)
            {
                // Type.GetType resolves a name that is not assembly-qualified only in the calling
                // assembly and mscorlib, so the format must name a type it can find from here.
                Type type = Type.GetType(format);
                if (typeof(TreeItemViewModel).IsAssignableFrom(type))
                {
                    return data.GetData(type) as TreeItemViewModel;
                }
            }

            return null;
        }

        /// <summary>
        /// Posting the editor on every change writes the value to the bound row at once, not when
        /// the cell loses focus.
        /// </summary>
        private void TreeListView_OnCellValueChanging(object sender, DevExpress.Xpf.Grid.TreeList.TreeListCellValueChangedEventArgs e)
        {
            (sender as TreeListView).PostEditor();
        }

        /// <summary>
        /// The edit and delete entries are added only to the header menus of process columns. Those
        /// are the columns that ProcessTree_OnAutoGeneratingColumn gave the
        /// DeviceColumnHeaderTemplate.
        /// </summary>
        private void TreeListView_OnShowGridMenu(object sender, GridMenuEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                var columnHeader = e.MenuInfo.Column;
                // This compares by reference against the template instance that was assigned to
                // the column during generation.
                if (columnHeader.HeaderTemplate == (DataTemplate)FindResource("DeviceColumnHeaderTemplate"))
                {
                    var processEditButton = new DevExpress.Xpf.Bars.BarButtonItem
                    {
                        Name = "editProcess",
                        Content = LocalizedStrings.ProcessTreeView_TreeListView_OnShowGridMenu_ProzessBearbeiten
                    };
                    processEditButton.ItemClick += (_, __) =>
                    {
                        // The process is looked up by the column's header caption, so the caption
                        // has to match the name the view model uses for that process column.
                        var process = ViewModel.GetProcessByColumnName((string)e.MenuInfo.Column.HeaderCaption);
                        // Forget drops the task without awaiting it, so the click handler returns
                        // while the edit is still running.
                        ViewModel.EditProcess(process).Forget();
                    };

                    e.Customizations.Add(processEditButton);

                    var processDeleteButton = new DevExpress.Xpf.Bars.BarButtonItem
                    {
                        Name = "deleteProcess",
                        Content = LocalizedStrings.ProcessTreeView_TreeListView_OnShowGridMenu_ProzessLöschen
                    };
                    processDeleteButton.ItemClick += async (_, __) =>
                    {
                        var process = ViewModel.GetProcessByColumnName((string)e.MenuInfo.Column.HeaderCaption);
                        await ViewModel.DeleteProcess(process);
                    };
                    e.Customizations.Add(processDeleteButton);
                }
            }

        }

        /// <summary>
        /// The DHCP server becomes a one-element list, and the task is completed at once.
        /// </summary>
        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(DHCPServerTreeItemViewModel viewModel)
        {
            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                DHCPServer = new List<AssetManagementDHCPServerConfigurationDTO> { viewModel.Server }
            });
        }
        
        /// <summary>
        /// The parent host is sent along with the machine. This relies on the machine node having
        /// an EvteToHostTreeItemViewModel ancestor.
        /// </summary>
        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(EvteToMachineTreeItemViewModel viewModel)
        {
            var hostViewModel = viewModel.GetParent<EvteToHostTreeItemViewModel>();

            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                EvteToHost = new List<AssetManagementVMHostDTO> { hostViewModel.VMHost },
                EvteToMachine = new List<AssetManagementVMMachineDTO> { viewModel.Machine }
            });
        }

        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(EvteToHostTreeItemViewModel viewModel)
        {
            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                EvteToHost = new List<AssetManagementVMHostDTO> { viewModel.VMHost }
            });
        }

        /// <summary>
        /// The DTO needs the full device, so the Windows system ancestor's I3D is sent to the
        /// server service resolved through Caliburn's IoC. The Data of the reply is then packed
        /// together with the service. The application, publisher and Windows system overloads fetch
        /// the device the same way.
        /// </summary>
        private async Task<AssetManagementProcessItemsDTO> CreateProcessItems(ServiceTreeItemViewModel viewModel)
        {
            var deviceViewModel = viewModel.GetParent<WindowsSystemTreeItemViewModel>();

            var deviceId = deviceViewModel.Device.I3D;
            var device = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceById(deviceId);

            return new AssetManagementProcessItemsDTO()
            {
                Devices = new List<AssetManagementDeviceDTO> { device.Data },
                Services = new List<AssetManagementServiceDTO> { viewModel.Service }
            };
        }

        /// <summary>
        /// A database brings its whole chain with it: the server, instance and database come from
        /// the node and its two ancestors, each as a one-element list.
        /// </summary>
        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(SQLDatabaseTreeItemViewModel viewModel)
        {
            var instanceViewModel = viewModel.GetParent<SQLInstanceTreeItemViewModel>();
            var serverViewModel = viewModel.GetParent<SQLServerTreeItemViewModel>();

            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                SQLServer = new List<AssetManagementSQLServerDTO> { serverViewModel.Server },
                SQLInstances = new List<AssetManagementSQLInstanceDTO> { instanceViewModel.Instance },
                SQLDatabases = new List<AssetManagementSQLDatabaseDTO> { viewModel.Database }
            });
        }

        /// <summary>
        /// An instance is sent together with its server ancestor, with no databases.
        /// </summary>
        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(SQLInstanceTreeItemViewModel viewModel)
        {
            var serverViewModel = viewModel.GetParent<SQLServerTreeItemViewModel>();

            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                SQLServer = new List<AssetManagementSQLServerDTO> { serverViewModel.Server },
                SQLInstances = new List<AssetManagementSQLInstanceDTO> { viewModel.Instance },
            });
        }

        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(SQLServerTreeItemViewModel viewModel)
        {
            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                SQLServer = new List<AssetManagementSQLServerDTO> { viewModel.Server }
            });
        }

        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(SNMPTreeItemViewModel viewModel)
        {
            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                SNMPDevices = new List<AssetManagementSNMPDetailDTO> { viewModel.Device }
            });
        }
        
        /// <summary>
        /// A publisher adds every application found among its direct children. For example, a
        /// publisher with three ApplicationTreeItemViewModel children gives one device and three
        /// applications. A publisher with none gives an empty Applications list.
        /// </summary>
        private async Task<AssetManagementProcessItemsDTO> CreateProcessItems(ApplicationPublisherTreeItemViewModel viewModel)
        {
            var deviceViewModel = viewModel.GetParent<WindowsSystemTreeItemViewModel>();

            var deviceId = deviceViewModel.Device.I3D;
            var device = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceById(deviceId);

            return new AssetManagementProcessItemsDTO()
            {
                Devices = new List<AssetManagementDeviceDTO> { device.Data },
                Applications = new List<AssetManagementApplicationDTO>(viewModel.Children.OfType<ApplicationTreeItemViewModel>().Select(f => f.Application))
            };
        }
        
        /// <summary>
        /// A single application is packed together with the device fetched for its Windows system
        /// ancestor.
        /// </summary>
        private async Task<AssetManagementProcessItemsDTO> CreateProcessItems(ApplicationTreeItemViewModel viewModel)
        {
            var deviceViewModel = viewModel.GetParent<WindowsSystemTreeItemViewModel>();

            var deviceId = deviceViewModel.Device.I3D;
            var device = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceById(deviceId);

            return new AssetManagementProcessItemsDTO()
            {
                Devices = new List<AssetManagementDeviceDTO> { device.Data },
                Applications = new List<AssetManagementApplicationDTO> { viewModel.Application }
            };
        }
        
        /// <summary>
        /// Here the node is itself the device, so its own I3D is used for the lookup.
        /// </summary>
        private async Task<AssetManagementProcessItemsDTO> CreateProcessItems(WindowsSystemTreeItemViewModel viewModel)
        {
            var deviceId = viewModel.Device.I3D;
            var device = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceById(deviceId);

            return new AssetManagementProcessItemsDTO()
            {
                Devices = new List<AssetManagementDeviceDTO> { device.Data },
            };
        }

        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(HyperVHostTreeItemViewModel viewModel)
        {
            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                HyperVServer = new List<AssetManagementHVSystemServiceDTO> { viewModel.Server }
            });
        }

        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(ExchangeServerTreeItemViewModel viewModel)
        {
            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                ExchangeServer = new List<AssetManagementExServerDTO> { viewModel.Server }
            });
        }

        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(IISServerTreeItemViewModel viewModel)
        {
            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                IISServer = new List<AssetManagementIISServerDTO> { viewModel.IISServer }
            });
        }
        
        private Task<AssetManagementProcessItemsDTO> CreateProcessItems(DNServerTreeItemViewModel viewModel)
        {
            return Task.FromResult<AssetManagementProcessItemsDTO>(new AssetManagementProcessItemsDTO()
            {
                DNSServer = new List<AssetManagementDNSServerDTO> { viewModel.Server }
            });
        }

        /// <summary>
        /// This is the fallback for the dynamic dispatch. At runtime the most specific overload
        /// wins, so a SQL database item never reaches this one, while a type with no overload does.
        /// The awaited completed task makes it finish at once with null.
        /// </summary>
        private async Task<AssetManagementProcessItemsDTO> CreateProcessItems(TreeItemViewModel viewModel)
        {
            await Task.CompletedTask;
            return null;
        }

        /// <summary>
        /// Example: for a table with three columns, the first gets DeviceColumnTemplate for both
        /// display and editing. The second and third get the process header template and so show
        /// the edit and delete menu.
        /// </summary>
        private void ProcessTree_OnAutoGeneratingColumn(object sender, AutoGeneratingColumnEventArgs e)
        {
            if (!_isProcessColumn)
            {
                e.Column.DisplayTemplate = (ControlTemplate)FindResource("DeviceColumnTemplate");
                // Editing uses the same template as display, so a cell looks the same in edit
                // mode.
                e.Column.EditTemplate = e.Column.DisplayTemplate;
                _isProcessColumn = true;

                return;
            }
            
            e.Column.HeaderTemplate = (DataTemplate)FindResource("DeviceColumnHeaderTemplate");

        }

        /// <summary>
        /// The selected item is cast to a DataRowView whose Row is expected to be a DeviceDataRow.
        /// That row becomes the view model's EscalatedDevice. With nothing selected, the click does
        /// nothing.
        /// </summary>
        private void MenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            if (ProcessTree.SelectedItem == null)
                return;

            var item = (DeviceDataRow)((System.Data.DataRowView)ProcessTree.SelectedItem).Row;

            ViewModel.EscalatedDevice = item;
        }
    }
}
