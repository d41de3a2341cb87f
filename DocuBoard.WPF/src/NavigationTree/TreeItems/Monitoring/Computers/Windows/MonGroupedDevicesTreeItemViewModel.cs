/*
 * This is a navigation-tree node that groups one customer's monitored devices. It creates a child
 * device node for each device, sorted by short name, and shows the same devices as grid rows with
 * three columns. Initialize has to run after construction: it fills the customer, site and group
 * fields. The message handler reads those fields to decide whether to remove moved device nodes,
 * ignore the message or add new nodes. The context-menu entry builds a service-mode dialog from
 * the same fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DocuBoard.Common.Extensions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Events.Customer;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.ServiceMode;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers.Windows
{
    public class MonGroupedDevicesTreeItemViewModel : TreeItemViewModel, IHandle<OnDeviceCustomerSiteSet>
    {
        private readonly IWindowManager _windowManager;

        private int _customerI3D;
        private int? _customerSiteI3D;
        private string? _displayText;
        private List<AssetManagementDeviceTreeInformationDTO>? _data;

        public MonGroupedDevicesTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager) : base(eventAggregator)
        {
            _windowManager = windowManager;
            // The service-mode menu entry is only offered when the login kind is not
            // CurrentInstance.
            if (TicketManager.LoginKind != WebLoginType.CurrentInstance)
            {
                ContextMenu.Add(new MenuItemViewModel(ActivateServiceMode, LocalizedStrings.CustomerResultsOverviewView_WartungsmodusAktivierenDeaktivieren, new BitmapImage(ResourceLinks.Settings)));
            }
            // Subscribing here is what routes OnDeviceCustomerSiteSet messages to HandleAsync.
            eventAggregator.SubscribeOnPublishedThread(this);
        }

        /// <summary>
        /// A null or whitespace group name falls back to a localized text, so the node never shows
        /// an empty label.
        /// </summary>
        public override string DisplayText => string.IsNullOrWhiteSpace(_displayText) ? LocalizedStrings.Sonstige : _displayText!;

        public override DisplayColumn[]? Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.DeviceTypeIgelSystemTreeItemViewModel_Kurzbezeichnung, nameof(AssetManagementDeviceTreeInformationDTO.ShortName)),
            new DisplayColumn(LocalizedStrings.Art, nameof(AssetManagementDeviceTreeInformationDTO.Category)),
            new DisplayColumn(LocalizedStrings.DeviceSelectionForLicenseRolloutView_LetzterBenutzer, nameof(AssetManagementDeviceTreeInformationDTO.LastUser), width: 150)
        };

        /// <summary>
        /// Returns a new list on every read, and an empty one until Initialize has stored the
        /// devices.
        /// </summary>
        public override IList<object>? Data => _data.EmptyIfNull().Cast<object>().ToList();

        public MonGroupedDevicesTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D, string? group, List<AssetManagementDeviceTreeInformationDTO> devices, List<AssetManagementOSDTO> osList,
            List<SupRemoInformationDTO> supRemoInformation, SupRemoSettingsDTO supRemoSettings, List<MonScriptCategoryDTO>? scriptCategories)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            _displayText = group;
            // Parent must already be set for the node to inherit its icon; otherwise Image becomes
            // null.
            Image = Parent?.Image;
            foreach (var device in devices.OrderBy(f => f.ShortName))
            {
                var monDeviceTreeItemViewModel = IoC.Get<MonDeviceTreeItemViewModel>();
                // Initialization is started without awaiting it, so the child is added to the tree
                // before it finishes. Remote-support information is matched by device id and is
                // null when none matches.
                monDeviceTreeItemViewModel.Initialize(device, supRemoInformation.EmptyIfNull().FirstOrDefault(x => x.DeviceI3D == device.I3D), supRemoSettings, scriptCategories).Forget();
                var os = osList.FirstOrDefault(x => x.DeviceI3D == device.I3D);
                if (os != null)
                {
                    // Removes only the first, case-sensitive occurrence of the marker. For
                    // example, "Windows 10 Pro OEM Version" becomes "Windows 10 Pro " and keeps
                    // its trailing space. A device with no OS entry keeps its default OsString.
                    var value = os.ReportedOS;
                    var oemVersion = "OEM Version";
                    var startIndex = value.IndexOf(oemVersion, StringComparison.Ordinal);
                    var result = startIndex < 0 ? value : value.Remove(startIndex, oemVersion.Length);
                    monDeviceTreeItemViewModel.OsString = result;
                }

                Children.Add(monDeviceTreeItemViewModel);
            }

            // Rows keep the caller's order, not the sorted order used for the child nodes.
            _data = devices.ToList();
            return this;
        }

        private void ActivateServiceMode()
        {
            var windowViewModel = IoC.Get<ServiceModeEditViewModel>();
            // The category is Workstation only when the group text equals the localized Clients
            // text, ignoring case; every other group maps to PC. The timing is a one-off window
            // from now until one hour later.
            windowViewModel.Initialize(new MonServiceMode
            {
                CustomerI3D = _customerI3D,
                CustomerSiteI3D = _customerSiteI3D,
                DeviceCategory = string.Equals(_displayText, LocalizedStrings.Clients, StringComparison.InvariantCultureIgnoreCase) ? ChecklistVirtualObjectKind.Workstation : ChecklistVirtualObjectKind.PC,
                TimingSetting = new TimingSetting
                {
                    Repeat = false,
                    StartTime = DateTime.Now,
                    EndTime = DateTime.Now.AddHours(1)
                }
            });
            var manager = Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(450, 350);
            // The 450×350 dialog is started without awaiting its result.
            _windowManager.ShowDialogAsync(windowViewModel, null, manager);
        }

        public Task HandleAsync(OnDeviceCustomerSiteSet message, CancellationToken token)
        {
            // Only the first device's customer decides whether the message concerns this group,
            // and First throws if Devices is empty.
            if (message.Devices.First().CustomerI3D != _customerI3D)
            {
                return Task.CompletedTask;
            }

            // A site-bound group drops the nodes of devices moved to another site. A group without
            // a site goes straight on to adding nodes.
            if (_customerSiteI3D.HasValue)
            {
                if (!(message.Devices.First().CustomerSiteI3D == _customerSiteI3D))
                {
                    foreach (var movedDevice in Children.OfType<MonDeviceTreeItemViewModel>().Where(device => message.Devices.Any(moved => moved.I3D == device.Device.I3D)).ToList())
                    {
                        Children.Remove(movedDevice);
                    }
                    return Task.CompletedTask;
                }
            }
            
            // If any moved device already has a node here, nothing is added, which prevents
            // duplicates.
            var alreadyExistingItems = Children.OfType<MonDeviceTreeItemViewModel>().Where(device => message.Devices.Any(moved => moved.I3D == device.Device.I3D)).ToList();
            if (alreadyExistingItems.Any())
            {
                return Task.CompletedTask;
            }

            for (var index = 0; index < message.Devices.Count; index++)
            {
                var device = message.Devices[index];
                var monDeviceTreeItemViewModel = IoC.Get<MonDeviceTreeItemViewModel>();
                // Nodes added here get no remote-support data, settings or script categories and
                // no OS text. They are also not added to the grid rows.
                monDeviceTreeItemViewModel.Initialize(device, null, null, null).Forget();
                Children.Add(monDeviceTreeItemViewModel);
                // Only the last added device becomes selected.
                if (index + 1 == message.Devices.Count)
                {
                    monDeviceTreeItemViewModel.IsSelected = true;
                }
            }

            return Task.CompletedTask;
        }
    }
}
