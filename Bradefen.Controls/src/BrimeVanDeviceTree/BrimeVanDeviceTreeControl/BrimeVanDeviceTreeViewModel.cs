/*
 * Builds and drives a device tree for a WPF control. Initialize connects to a web service with the
 * given settings, fetches device overview entries and logged-on users, and turns them into root
 * groups in TreeItems, one group per device kind. It falls back to demo devices when the device
 * list is empty, or when login fails and the settings ask for demo data. Selecting a device starts
 * that item's own OnSelected load, and four async commands act on the selected device: linking it
 * to or unlinking it from a helpdesk, launching an external SupRemo process, and opening a
 * DirectNow session window. Initialize sets the shared _settings, _webService and
 * _directNowWebService that the tree items and commands use, and each command's check stays false
 * until Initialize has reached those steps.
 */
using Bradefen.Controls.BrimeVanDeviceTree.WebService;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring;
using Bradefen.Interfaces.SupRemo;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.Acronis;
using TaldaLia.Bradefen.WebServices.Entities.Docu;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.Veeam;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using BrimeVanDeviceTree.Entities;
using BrimeVanDeviceTree.BrimeVanDeviceTreeControl.TreeItems;
using BrimeVanDeviceTree.BrimeVanDeviceTreeControl.TreeItems.WindowsTreeItems;
using BrimeVanDeviceTree.Resources;
using BrimeVanDeviceTree.WebService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl
{
    /// <summary>
    /// Derives from the DevExpress ViewModelBase. Each bindable property below goes through
    /// SetProperty, which stores the value and raises the change notification the view binds to.
    /// </summary>
    public class BrimeVanDeviceTreeViewModel : ViewModelBase
    {
        /// <summary>
        /// The owning control. This view model sets its IsConnected flag, asks it to refresh the
        /// selected row after helpdesk changes, and reads its CustomerI3D for SupRemo lookups.
        /// </summary>
        private readonly BrimeVanDeviceTree _brimeVanDeviceTree;
        private TreeItemViewModel _selectedTreeItem;
        /// <summary>
        /// Root level of the tree. The constructor creates the collection once, and the loading
        /// code only clears and adds to it, so a binding to the same instance sees every rebuild.
        /// </summary>
        private ObservableCollection<TreeItemViewModel> _treeItems;
        /// <summary>
        /// Set by Initialize from whether the settings carry a HelpdeskI3D. Both helpdesk commands
        /// check this flag before anything else.
        /// </summary>
        private bool _hasHelpdeskOptions;
        /// <summary>
        /// Message shown to the user. A reload clears it, and it is set again to the exception text
        /// when loading fails or to a notice when no group was built.
        /// </summary>
        private UiMessage _currentMessage;
        /// <summary>
        /// Created with one slot, so at most one Initialize call runs its body at a time and later
        /// callers wait in turn.
        /// </summary>
        private readonly SemaphoreSlim _lock;
        private bool _isLoading;
        /// <summary>
        /// The settings the current tree was loaded with. It is null before the first load and
        /// after a failed one, and Initialize compares against it to decide whether to reload.
        /// </summary>
        private WebserviceSettings _settings;
        /// <summary>
        /// Data access object created from each successful connection. It stays null until then,
        /// and the DirectNow and SupRemo checks treat null as not allowed. Every tree item built
        /// during a load receives the instance current at that moment.
        /// </summary>
        private DataService _webService;
        /// <summary>
        /// Connector for DirectNow sessions, built from the same connection data as _webService and
        /// replaced together with it on each reload.
        /// </summary>
        private DirectNowConnector _directNowWebService;

        public TreeItemViewModel SelectedTreeItem
        {
            get
            {
                return _selectedTreeItem;
            }
            set
            {
                // LoadTreeItem is called whether or not SetProperty saw a change, so assigning the
                // same item again runs its OnSelected again.
                SetProperty(ref _selectedTreeItem, value, () => SelectedTreeItem);
                // The load is started without waiting for it. The setter returns at once, and
                // exceptions from OnSelected are not seen here.
                LoadTreeItem(_selectedTreeItem);
            }
        }

        /// <summary>
        /// Only device items load data on selection. A group item or a null selection falls through
        /// and the returned task completes at once.
        /// </summary>
        private async Task LoadTreeItem(TreeItemViewModel treeItemViewModel)
        {
            if (treeItemViewModel is DeviceTreeItem deviceTreeItem)
            {
                await deviceTreeItem.OnSelected();
            }
        }

        public ObservableCollection<TreeItemViewModel> TreeItems
        {
            get
            {
                return _treeItems;
            }
            set
            {
                SetProperty(ref _treeItems, value, () => TreeItems);
            }
        }

        /// <summary>
        /// Both helpdesk commands return false from their checks while this is false, whatever item
        /// is selected.
        /// </summary>
        public bool HasHelpdeskOptions
        {
            get
            {
                return _hasHelpdeskOptions;
            }
            set
            {
                SetProperty(ref _hasHelpdeskOptions, value, () => HasHelpdeskOptions);
            }
        }

        public UiMessage CurrentMessage
        {
            get
            {
                return _currentMessage;
            }
            set
            {
                SetProperty(ref _currentMessage, value, () => CurrentMessage);
            }
        }

        /// <summary>
        /// True while Initialize rebuilds the tree. The finally block in Initialize resets it, so
        /// it also returns to false after a failure or a skipped reload.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                SetProperty(ref _isLoading, value, () => IsLoading);
            }
        }

        /// <summary>
        /// Each command pairs an execute method with a check method defined further down; the
        /// checks read SelectedTreeItem, HasHelpdeskOptions and _webService.
        /// </summary>
        public AsyncCommand AddDeviceToHelpdeskCommand { get; }
        public AsyncCommand RemoveDeviceFromHelpdeskCommand { get; }
        public AsyncCommand StartSupremoSessionCommand { get; }
        public AsyncCommand StartDirectNowSessionCommand { get; }

        /// <summary>
        /// The view model keeps the owning control for its whole life. No connection is made here;
        /// the tree stays empty until Initialize or GenerateDemoTree fills it.
        /// </summary>
        public BrimeVanDeviceTreeViewModel(BrimeVanDeviceTree brimeVanDeviceTree)
        {
            _brimeVanDeviceTree = brimeVanDeviceTree;

            _lock = new SemaphoreSlim(1, 1);

            AddDeviceToHelpdeskCommand = new AsyncCommand(AddDeviceToHelpdesk, CanAddDeviceToHelpdesk);
            RemoveDeviceFromHelpdeskCommand = new AsyncCommand(RemoveDeviceFromHelpdesk, CanRemoveDeviceFromHelpdesk);
            StartSupremoSessionCommand = new AsyncCommand(StartSupremoSession, CanStartSupremoSessionCommand);
            StartDirectNowSessionCommand = new AsyncCommand(StartDirectNowSession, CanStartDirectNowSessionCommand);

            // Created before any load, so Clear and Add in the build methods never meet a null
            // collection.
            TreeItems = new ObservableCollection<TreeItemViewModel>();
        }

        /// <summary>
        /// Creates a connection and discards the result. Initialize still creates its own
        /// connection.
        /// </summary>
        public async Task PreloadWebservice(WebserviceSettings settings)
        {
            // The call is awaited, so an exception from Create reaches the caller of this method.
            await new WebserviceConnection().Create(settings);
        }

        /// <summary>
        /// Loads the tree for the given settings and, when a helpdesk is set, marks the devices
        /// linked to it. Exceptions from the connection and loading steps are caught and turned
        /// into CurrentMessage, an optional demo tree and a disconnected state, so callers do not
        /// need their own handling for them.
        /// </summary>
        internal async Task Initialize(WebserviceSettings settings)
        {
            try
            {
                // The semaphore allows one Initialize at a time, so two overlapping calls cannot
                // clear and refill TreeItems in parallel. The finally block releases it on every
                // path, including the early return for null settings.
                await _lock.WaitAsync();
                // Null settings leave the tree, _settings and the connection state unchanged; the
                // finally block still sets IsLoading to false and releases the lock.
                if (settings == null)
                {
                    return;
                }

                // Reload only when one of the connection fields differs from the last successful
                // settings. Calling Initialize again with equal settings keeps the current tree
                // and does not query the service again.
                if (_settings == null || _settings.WebServiceAddress != settings.WebServiceAddress ||
                            _settings.Username != settings.Username ||
                            _settings.Password != settings.Password ||
                            _settings.CustomerI3D != settings.CustomerI3D ||
                            _settings.HelpdeskI3D != settings.HelpdeskI3D)
                {
                    // From here on the old tree is discarded, so the view shows the loading state
                    // over an empty tree until the new groups are added.
                    IsLoading = true;
                    // Settings are stored before the connection is tried. If the connection then
                    // fails, they are cleared again, so a later call with the same settings reloads.
                    _settings = settings;

                    // Clearing before the connection attempt means a failed login never leaves the
                    // previous customer's devices visible, unless the demo tree replaces them.
                    TreeItems.Clear();

                    CurrentMessage = null;

                    // A new connection is created for every reload; the connection from
                    // PreloadWebservice is not reused here.
                    var webService = await new WebserviceConnection().Create(_settings);
                    if (webService == null || webService.Status != global::Bradefen.Interfaces.BL.ResultStatus.SUCCESS)
                    {
                        // A failed connection status is handled like a thrown exception by the
                        // error branch.
                        throw new InvalidOperationException("Verbindung zum Webservice fehlgeschlagen.");
                    }

                    // Both services are rebuilt from the same connection data, so the tree items
                    // created below and the commands afterwards use the new connection.
                    _webService = new DataService(webService.Data, _settings);
                    _directNowWebService = new DirectNowConnector(webService.Data);

                    // The two lists are fetched one after the other. If the tree result carries no
                    // data, CreateTree receives null and shows demo devices instead.
                    var tree = await _webService.GetTreeItems();
                    var users = await _webService.GetUsersFromDeviceByFilter();

                    // The tree must exist before LoadConnectedHelpdesks runs, since that method
                    // only flags items already in TreeItems.
                    CreateTree(tree.Data, users.Data);

                    if (_settings.HelpdeskI3D != null)
                    {
                        HasHelpdeskOptions = true;

                        // This is awaited inside the lock, so the helpdesk marks are in place
                        // before IsLoading turns false and before a second Initialize can start.
                        await LoadConnectedHelpdesks();
                    }
                    else
                    {
                        HasHelpdeskOptions = false;
                    }

                    // The owning control is marked connected only after the tree and helpdesk
                    // marks have loaded; any exception on the way skips this line.
                    _brimeVanDeviceTree.IsConnected = true;
                }
            }
            catch (Exception e)
            {
                // The exception text is shown as an error message; CreateTreeOnLoginError may
                // clear it again when demo data replaces the empty tree.
                CurrentMessage = new UiMessage(e.Message, true);
                // If settings is null this line throws inside the catch block. That case returns
                // before any work, so an exception is only expected after settings was checked.
                CreateTreeOnLoginError(settings.ShowDemoData);
                _settings = null;
                // Together with the cleared _settings, this leaves the view model in the same
                // state as before its first load, apart from a possible demo tree.
                _brimeVanDeviceTree.IsConnected = false;
            }
            finally
            {
                IsLoading = false;
                // Released last, after IsLoading is reset, so a waiting Initialize call never sees
                // IsLoading from the finished run.
                _lock.Release();
            }
        }

        /// <summary>
        /// Without demo data the tree stays as cleared by Initialize and the error message remains
        /// visible. With demo data the demo tree is built and the message is removed, so the view
        /// shows no error text.
        /// </summary>
        private void CreateTreeOnLoginError(bool showData)
        {
            if (showData)
            {
                // Passing null for both lists makes CreateTree use the demo devices and an empty
                // user list.
                CreateTree(null, null);
                CurrentMessage = null;
            }
        }

        /// <summary>
        /// Only devices already in TreeItems can be marked, so this runs after CreateTree.
        /// </summary>
        private async Task LoadConnectedHelpdesks()
        {
            // Initialize only calls this when HelpdeskI3D is set, so this return guards against
            // other callers.
            if (!_settings.HelpdeskI3D.HasValue)
            {
                return;
            }

            // The returned entries carry device IDs as strings, which are parsed below and matched
            // against the I3D of each tree device.
            var result = await _webService.LoadDevicesForHelpdesk(_settings.HelpdeskI3D.Value);

            // The loop runs once per helpdesk entry, and each run walks the whole tree, so the
            // work grows with entries times tree size.
            foreach (var device in result.Data)
            {
                if (int.TryParse(device.DeviceID, out int id))
                {
                    // A helpdesk device ID that is not numeric is skipped. Each numeric ID is
                    // searched across every root item, so a device found under several roots is
                    // marked in each.
                    TreeItems.ForEach(f => SearchTree(f, id));
                }
            }
        }

        /// <summary>
        /// Returns true when the subtree under item holds a device with the given I3D, flagging the
        /// first such device as linked. For example, with root, group and a device whose I3D is 42,
        /// a call with id 42 goes root to group to device, sets the flag and returns true up the
        /// chain.
        /// </summary>
        private bool SearchTree(TreeItemViewModel item, int id)
        {
            if (item is DeviceTreeItem treeItem && treeItem.Device.I3D == id)
            {
                // The assignment returns true, which stops Any() at the first match within this
                // subtree. Other root items are still searched by the caller.
                return treeItem.IsConnectedToHelpdesk = true;
            }

            // Leaves that are not matching devices end the search for this branch; a null Children
            // list is treated like an empty one.
            if (item.Children == null || item.Children.Count == 0)
            {
                return false;
            }

            // Depth-first search: a child subtree is entered only after the previous ones returned
            // false.
            return item.Children.Any(currentChild => SearchTree(currentChild, id));
        }

        /// <summary>
        /// Replaces the tree with demo devices and no logged-on users. It leaves CurrentMessage,
        /// the connection state and the stored settings untouched, and the Windows root receives
        /// whatever _settings and _webService currently hold.
        /// </summary>
        public void GenerateDemoTree()
        {
            // With the five demo entries this builds a Windows root with one Workstation sub-group
            // of three devices, then a Mac group and a Linux group.
            var demoData = GenerateDemoElements();
            TreeItems.Clear();
            demoData = demoData.OrderBy(f => f.ObjectName).ToList();

            GenerateTreeItems(demoData,
                              new List<AssetManagementDeviceUserDTO>());
        }

        /// <summary>
        /// Rebuilds TreeItems from the given device and user lists, sorted by ObjectName, and sets
        /// the notice message when no group results.
        /// </summary>
        private void CreateTree(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos, List<AssetManagementDeviceUserDTO> deviceUsersData)
        {
            // An empty or missing device list is replaced by demo devices. Because of this, the
            // "no devices" message below appears only if no demo device matches a group.
            if (deviceTreeOverviewDtos == null || deviceTreeOverviewDtos.Count == 0)
            {
                deviceTreeOverviewDtos = GenerateDemoElements();
            }

            TreeItems.Clear();
            // OrderBy is a stable sort, so devices with equal names keep their service order.
            // ToList makes a new list, so the removals in the grouping steps never change the list
            // the caller passed in.
            deviceTreeOverviewDtos = deviceTreeOverviewDtos.OrderBy(x => x.ObjectName).ToList();

            GenerateTreeItems(deviceTreeOverviewDtos,
                              deviceUsersData ?? new List<AssetManagementDeviceUserDTO>());

            // TreeItems is empty only when no device matched any grouping step, for example when
            // every entry has a kind none of the steps handles.
            if (TreeItems.Count == 0)
            {
                CurrentMessage = new UiMessage("Keine Geräte gefunden!");
            }
        }

        /// <summary>
        /// Each step takes the devices of one kind out of the list, adds a group for them and
        /// returns the rest, so every device lands in at most one group. Devices of a kind not
        /// listed here are left over and not shown. The order of the calls is the order of the root
        /// groups.
        /// </summary>
        private void GenerateTreeItems(IList<AssetManagementDeviceTreeOverviewDTO> devices, IList<AssetManagementDeviceUserDTO> deviceUsersData)
        {
            // deviceUsersData.ToList() throws on null, so callers pass an empty list rather than
            // null. GenerateDemoTree does this, and CreateTree for a missing user list.
            var deviceList = AddWindowsMacLinuxDevices(devices.ToList(), deviceUsersData.ToList());
            // Each step receives the list left over by the step before, so a device kind can be
            // claimed by one step only and a later step never sees it.
            deviceList = AddSnmpDevices(deviceList);
            deviceList = AddSqlDevices(deviceList);
            deviceList = AddExchangeServer(deviceList);
            deviceList = AddIISServer(deviceList);
            deviceList = AddDhcpServer(deviceList);
            deviceList = AddDnsServer(deviceList);
            deviceList = AddBackupServer(deviceList);
            deviceList = AddEvtetoServer(deviceList);
            deviceList = AddHyperVServer(deviceList);
        }

        /// <summary>
        /// Every demo device has I3D -1, so logged-on users and helpdesk links never match them.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> GenerateDemoElements()
        {
            // Five entries: three Workstation devices, one Linux and one Mac. All use the
            // AssetManagementDevice kind, so the first grouping step takes every one of them.
            var deviceTreeOverviewDtos = new List<AssetManagementDeviceTreeOverviewDTO>();
            deviceTreeOverviewDtos.Add(new AssetManagementDeviceTreeOverviewDTO
            {
                BradefenObjectKind = BradefenObjectKindNumeric.AssetManagementDevice,
                DeviceClass = "Workstation",
                I3D = -1,
                ObjectName = "Demo Device 1"
            });
            deviceTreeOverviewDtos.Add(new AssetManagementDeviceTreeOverviewDTO
            {
                BradefenObjectKind = BradefenObjectKindNumeric.AssetManagementDevice,
                DeviceClass = "Workstation",
                I3D = -1,
                ObjectName = "Demo Device 2"
            });
            deviceTreeOverviewDtos.Add(new AssetManagementDeviceTreeOverviewDTO
            {
                BradefenObjectKind = BradefenObjectKindNumeric.AssetManagementDevice,
                DeviceClass = "Workstation",
                I3D = -1,
                ObjectName = "Demo Device 3"
            });
            deviceTreeOverviewDtos.Add(new AssetManagementDeviceTreeOverviewDTO
            {
                BradefenObjectKind = BradefenObjectKindNumeric.AssetManagementDevice,
                DeviceClass = "Linux",
                I3D = -1,
                ObjectName = "Demo Device Linux"
            });
            deviceTreeOverviewDtos.Add(new AssetManagementDeviceTreeOverviewDTO
            {
                BradefenObjectKind = BradefenObjectKindNumeric.AssetManagementDevice,
                DeviceClass = "Mac",
                I3D = -1,
                ObjectName = "Demo Device Mac"
            });

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// Linux and Mac are recognised by DeviceClass, compared case-insensitively. All other
        /// AssetManagementDevice entries, including a null class, go to the Windows root and are
        /// sub-grouped by their DeviceClass.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddWindowsMacLinuxDevices(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos, List<AssetManagementDeviceUserDTO> loggedOnUsers)
        {
            // The selected devices are taken out of the input list, and the shrunk list is
            // returned for the SNMP step.
            var windowsDevices = deviceTreeOverviewDtos
                                 .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementDevice).ToList();
            windowsDevices.ForEach(x =>
                                  {
                                      deviceTreeOverviewDtos.Remove(x);
                                  });

            // The comparison is exact after lower-casing. For example, "LINUX" matches, but "Linux
            // Server" does not and stays with the Windows devices.
            var linuxDevices = windowsDevices.Where(x => x.DeviceClass?.ToLower() == "linux").ToList();
            linuxDevices.ForEach(x =>
                                {
                                    windowsDevices.Remove(x);
                                });

            // Mac devices are split off only after Linux ones are removed, so each device ends up
            // in exactly one of the three lists.
            var macDevices = windowsDevices.Where(x => x.DeviceClass?.ToLower() == "mac").ToList();
            macDevices.ForEach(x =>
                               {
                                   windowsDevices.Remove(x);
                               });

            if (windowsDevices.Count > 0)
            {
                // One icon for the whole group, taken from its first device. Only backups choose
                // an icon per device.
                var imageSource = GetImageByDeviceClass(windowsDevices.First().DeviceClass, windowsDevices.First().BradefenObjectKind);

                // The Windows root is given the I3Ds of every Windows device; Mac and Linux
                // devices are not included.
                var group = new WindowsRootTreeItem(imageSource, _settings, _webService, windowsDevices.Select(x => x.I3D).ToList());

                // GroupBy keeps the order in which each class first appears. Sorted devices A
                // (Server), B (Workstation) and C (Server) give the sub-groups Server with A and
                // C, then Workstation with B. A null class forms its own sub-group with a null
                // name.
                foreach (var deviceGroup in windowsDevices.GroupBy(x => x.DeviceClass))
                {
                    DeviceGroupTreeItem deviceSubGroup = new DeviceGroupTreeItem(deviceGroup.Key, imageSource);
                    group.Children.Add(deviceSubGroup);

                    foreach (var device in deviceGroup)
                    {
                        // Each device gets only the logged-on users whose DeviceI3D equals its own
                        // I3D.
                        var windowsDeviceViewModel = new WindowsMacLinuxDeviceTreeItem(device, imageSource, _settings, _webService, loggedOnUsers?.Where(x => x.DeviceI3D == device.I3D).ToList());
                        // A null user list gives null here, but GenerateTreeItems always passes a
                        // list, so each device receives a list that is possibly empty.
                        deviceSubGroup.Children.Add(windowsDeviceViewModel);
                    }
                }

                // The Windows root is added first, so it is the top entry of the tree whenever
                // such devices exist.
                TreeItems.Add(group);
            }

            if (macDevices.Count > 0)
            {
                var imageSource = GetImageByDeviceClass(macDevices.First().DeviceClass, macDevices.First().BradefenObjectKind);

                // Mac devices form one flat group with no sub-groups by class; all items share the
                // icon of the first Mac device.
                var group = new DeviceGroupTreeItem("Mac Systeme", imageSource);
                foreach (var device in macDevices)
                {
                    var deviceTreeItemViewModel = new WindowsMacLinuxDeviceTreeItem(device, imageSource, _settings, _webService, loggedOnUsers?.Where(x => x.DeviceI3D == device.I3D).ToList());
                    group.Children.Add(deviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            if (linuxDevices.Count > 0)
            {
                var imageSource = GetImageByDeviceClass(linuxDevices.First().DeviceClass, linuxDevices.First().BradefenObjectKind);

                // Like the Mac group, Linux is flat and is added after Mac, so the root order is
                // Windows, Mac, Linux.
                var group = new DeviceGroupTreeItem("Linux Systeme", imageSource);
                foreach (var device in linuxDevices)
                {
                    var deviceTreeItemViewModel = new WindowsMacLinuxDeviceTreeItem(device, imageSource, _settings, _webService, loggedOnUsers?.Where(x => x.DeviceI3D == device.I3D).ToList());
                    group.Children.Add(deviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            // Only entries of other kinds remain in the returned list.
            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// SNMP is the only kind besides Windows that is sub-grouped by DeviceClass; these items
        /// are plain DeviceTreeItem objects and receive no logged-on users.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddSnmpDevices(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos)
        {
            var snmpDevices = deviceTreeOverviewDtos
                              .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementSnmpDevice).ToList();
            snmpDevices.ForEach(x =>
                                {
                                    deviceTreeOverviewDtos.Remove(x);
                                });

            if (snmpDevices.Count > 0)
            {
                // For this kind the icon does not depend on the class, so every SNMP item gets the
                // same SNMP image.
                var imageSource = GetImageByDeviceClass(snmpDevices.First().DeviceClass, snmpDevices.First().BradefenObjectKind);

                var group = new DeviceGroupTreeItem("SNMP Systeme", imageSource);
                // SNMP sub-groups are sorted by class. The Windows sub-groups above keep the order
                // of the input list, which the caller sorted by ObjectName.
                foreach (var deviceGroup in snmpDevices.GroupBy(x => x.DeviceClass).OrderBy(x => x.Key))
                {
                    DeviceGroupTreeItem deviceSubGroup = new DeviceGroupTreeItem(deviceGroup.Key, imageSource);
                    group.Children.Add(deviceSubGroup);

                    foreach (var device in deviceGroup)
                    {
                        var deviceViewModel = new DeviceTreeItem(device, imageSource, _settings, _webService);
                        deviceSubGroup.Children.Add(deviceViewModel);
                    }
                }

                TreeItems.Add(group);
            }

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// Flat group for SQL devices: no sub-groups, and all items share one icon chosen by kind
        /// alone.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddSqlDevices(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos)
        {
            var sqlServerDevices = deviceTreeOverviewDtos
                                   .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementSqlDevice).ToList();
            sqlServerDevices.ForEach(x =>
                                     {
                                         deviceTreeOverviewDtos.Remove(x);
                                     });

            if (sqlServerDevices.Count > 0)
            {
                var imageSource = GetImageByDeviceClass(sqlServerDevices.First().DeviceClass, sqlServerDevices.First().BradefenObjectKind);

                var group = new DeviceGroupTreeItem("SQL Server", imageSource);
                foreach (var device in sqlServerDevices)
                {
                    var deviceTreeItemViewModel = new DeviceTreeItem(device, imageSource, _settings, _webService);
                    group.Children.Add(deviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// Same pattern as the SQL step, for the Exchange kind, giving a group placed after SQL
        /// Server.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddExchangeServer(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos)
        {
            var exchangeDevices = deviceTreeOverviewDtos
                                  .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementExchangeDevice).ToList();
            exchangeDevices.ForEach(x =>
                                    {
                                        deviceTreeOverviewDtos.Remove(x);
                                    });

            if (exchangeDevices.Count > 0)
            {
                var imageSource = GetImageByDeviceClass(exchangeDevices.First().DeviceClass, exchangeDevices.First().BradefenObjectKind);

                var group = new DeviceGroupTreeItem("Exchange Server", imageSource);
                foreach (var device in exchangeDevices)
                {
                    var deviceTreeItemViewModel = new DeviceTreeItem(device, imageSource, _settings, _webService);
                    group.Children.Add(deviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// Same flat pattern for the IIS kind; the group is added after Exchange.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddIISServer(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos)
        {
            var iisDevices = deviceTreeOverviewDtos
                             .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementIisDevice).ToList();
            iisDevices.ForEach(x =>
                               {
                                   deviceTreeOverviewDtos.Remove(x);
                               });

            if (iisDevices.Count > 0)
            {
                var imageSource = GetImageByDeviceClass(iisDevices.First().DeviceClass, iisDevices.First().BradefenObjectKind);

                var group = new DeviceGroupTreeItem("IIS", imageSource);
                foreach (var device in iisDevices)
                {
                    var deviceTreeItemViewModel = new DeviceTreeItem(device, imageSource, _settings, _webService);
                    group.Children.Add(deviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// Same flat pattern for the DHCP kind, placed after IIS.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddDhcpServer(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos)
        {
            var dhcpDevices = deviceTreeOverviewDtos
                              .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementDhcpDevice).ToList();
            dhcpDevices.ForEach(x =>
                                {
                                    deviceTreeOverviewDtos.Remove(x);
                                });

            if (dhcpDevices.Count > 0)
            {
                var imageSource = GetImageByDeviceClass(dhcpDevices.First().DeviceClass, dhcpDevices.First().BradefenObjectKind);

                var group = new DeviceGroupTreeItem("DHCP Server", imageSource);
                foreach (var device in dhcpDevices)
                {
                    var deviceTreeItemViewModel = new DeviceTreeItem(device, imageSource, _settings, _webService);
                    group.Children.Add(deviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// Same flat pattern for the DNS kind, placed after DHCP.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddDnsServer(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos)
        {
            var dnsDevices = deviceTreeOverviewDtos
                             .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementDnsDevice).ToList();
            dnsDevices.ForEach(x =>
                               {
                                   deviceTreeOverviewDtos.Remove(x);
                               });

            if (dnsDevices.Count > 0)
            {
                var imageSource = GetImageByDeviceClass(dnsDevices.First().DeviceClass, dnsDevices.First().BradefenObjectKind);

                var group = new DeviceGroupTreeItem("DNS Server", imageSource);
                foreach (var device in dnsDevices)
                {
                    var deviceTreeItemViewModel = new DeviceTreeItem(device, imageSource, _settings, _webService);
                    group.Children.Add(deviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// Backups form a flat group, but unlike the other steps each item gets its own icon.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddBackupServer(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos)
        {
            var backupServer = deviceTreeOverviewDtos
                               .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementBackupTool).ToList();
            backupServer.ForEach(x =>
                                 {
                                     deviceTreeOverviewDtos.Remove(x);
                                 });

            if (backupServer.Count > 0)
            {
                // The group icon is chosen from the first entry's DeviceClass, while the items
                // below use ObjectName, so the group shows a vendor icon only when that class text
                // names a vendor.
                var imageSource = GetImageByDeviceClass(backupServer.First().DeviceClass, backupServer.First().BradefenObjectKind);

                var group = new DeviceGroupTreeItem("Backups", imageSource);

                foreach (var backupDevice in backupServer)
                {
                    // Backup icons come from ObjectName, not DeviceClass. GetImageByDeviceClass
                    // matches vendor names in that text, e.g. an object named "Veeam B&R" gets the
                    // Veeam icon.
                    var backupDeviceTreeItemViewModel = new DeviceTreeItem(backupDevice, GetImageByDeviceClass(backupDevice.ObjectName, backupDevice.BradefenObjectKind), _settings, _webService);

                    group.Children.Add(backupDeviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// Same flat pattern for the EvteTo kind, placed after Backups.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddEvtetoServer(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos)
        {
            var evtetoDevices = deviceTreeOverviewDtos
                                .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementEvtetoDevice).ToList();
            evtetoDevices.ForEach(x =>
                                  {
                                      deviceTreeOverviewDtos.Remove(x);
                                  });

            if (evtetoDevices.Count > 0)
            {
                var imageSource = GetImageByDeviceClass(evtetoDevices.First().DeviceClass, evtetoDevices.First().BradefenObjectKind);

                var group = new DeviceGroupTreeItem("EvteTo", imageSource);
                foreach (var device in evtetoDevices)
                {
                    var deviceTreeItemViewModel = new DeviceTreeItem(device, imageSource, _settings, _webService);
                    group.Children.Add(deviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// Last grouping step. Its result holds the entries no step claimed, and GenerateTreeItems
        /// stores it without using it further.
        /// </summary>
        private List<AssetManagementDeviceTreeOverviewDTO> AddHyperVServer(List<AssetManagementDeviceTreeOverviewDTO> deviceTreeOverviewDtos)
        {
            var hyperVDevices = deviceTreeOverviewDtos
                                .Where(x => x.BradefenObjectKind == BradefenObjectKindNumeric.AssetManagementHyperVDevice).ToList();
            hyperVDevices.ForEach(x =>
                                  {
                                      deviceTreeOverviewDtos.Remove(x);
                                  });

            if (hyperVDevices.Count > 0)
            {
                var imageSource = GetImageByDeviceClass(hyperVDevices.First().DeviceClass, hyperVDevices.First().BradefenObjectKind);

                var group = new DeviceGroupTreeItem("Hyper V", imageSource);
                foreach (var device in hyperVDevices)
                {
                    var deviceTreeItemViewModel = new DeviceTreeItem(device, imageSource, _settings, _webService);
                    group.Children.Add(deviceTreeItemViewModel);
                }

                TreeItems.Add(group);
            }

            return deviceTreeOverviewDtos;
        }

        /// <summary>
        /// False until Initialize has created _webService, and false when its Settings or the flag
        /// is null. The selection is not checked here; the execute method returns when no device is
        /// selected.
        /// </summary>
        private bool CanStartDirectNowSessionCommand()
        {
            return _webService?.Settings?.UserCanUseDirectNow == true;
        }

        /// <summary>
        /// Same rule as the DirectNow check, with the SupRemo flag. A group selection passes this
        /// check, and StartSupremoSession then returns without doing anything.
        /// </summary>
        private bool CanStartSupremoSessionCommand()
        {
            return _webService?.Settings?.UserCanUseSupremo == true;
        }

        /// <summary>
        /// True only with helpdesk options on and a selected device that is not yet linked, so it
        /// and CanRemoveDeviceFromHelpdesk are never both true for one selection.
        /// </summary>
        private bool CanAddDeviceToHelpdesk()
        {
            if (!HasHelpdeskOptions)
            {
                return false;
            }

            // The null check comes after the type check, which already rejects null, so it never
            // changes the result.
            return SelectedTreeItem is DeviceTreeItem selectedItem &&
                   selectedItem.IsConnectedToHelpdesk == false &&
                   SelectedTreeItem != null;
        }

        /// <summary>
        /// The command only runs when CanAddDeviceToHelpdesk allowed it, so the selection is a
        /// DeviceTreeItem here. The flag is set only after the service reports success.
        /// </summary>
        private async Task AddDeviceToHelpdesk()
        {
            var item = (DeviceTreeItem)SelectedTreeItem;

            // Only the status is checked; on any other status the flag stays unchanged and nothing
            // is shown to the user.
            var result = await _webService.SaveDeviceToHelpdesk(item.Device);
            if (result.Status == global::Bradefen.Interfaces.BL.ResultStatus.SUCCESS)
            {
                item.IsConnectedToHelpdesk = true;
                // The owning control redraws the selected row so the changed flag becomes visible.
                _brimeVanDeviceTree.RefreshSelectedRow();
            }
        }

        /// <summary>
        /// Allows removal only for a selected device that is already linked, the opposite case of
        /// CanAddDeviceToHelpdesk.
        /// </summary>
        private bool CanRemoveDeviceFromHelpdesk()
        {
            if (!HasHelpdeskOptions)
            {
                return false;
            }

            if (!(SelectedTreeItem is DeviceTreeItem))
            {
                return false;
            }

            if (SelectedTreeItem == null)
            {
                return false;
            }

            // The type check above guarantees this cast succeeds.
            var selectedItem = (DeviceTreeItem)SelectedTreeItem;
            return selectedItem.IsConnectedToHelpdesk;
        }

        /// <summary>
        /// Mirrors AddDeviceToHelpdesk: it relies on the guard for the cast and clears the flag
        /// only on success.
        /// </summary>
        private async Task RemoveDeviceFromHelpdesk()
        {
            var item = (DeviceTreeItem)SelectedTreeItem;

            // The call takes the device DTO held by the tree item; the selected item must still be
            // a device when the command runs.
            var result = await _webService.RemoveDeviceFromHelpdesk(item.Device);
            if (result.Status == global::Bradefen.Interfaces.BL.ResultStatus.SUCCESS)
            {
                item.IsConnectedToHelpdesk = false;
                _brimeVanDeviceTree.RefreshSelectedRow();
            }
        }

        /// <summary>
        /// Looks up the SupRemo data for the selected device and starts the external client with
        /// the first entry found.
        /// </summary>
        private async Task StartSupremoSession()
        {
            if (!(SelectedTreeItem is DeviceTreeItem selectedItem))
            {
                return;
            }

            // The filter holds exactly one device and one customer. The customer comes from the
            // owning control, not from the stored settings.
            var supremoInformation = await _webService.GetSupRemoInformation(new SupRemoInformationFilter
            {
                DeviceI3Ds = new List<int>
                         {
                             selectedItem.Device.I3D
                         },
                CustomerI3Ds = new List<int>
                           {
                               _brimeVanDeviceTree.CustomerI3D
                           }
            });

            // A failed SupRemo lookup does nothing and shows no message. Only a successful lookup
            // with no data tells the user.
            if (supremoInformation.Status == global::Bradefen.Interfaces.BL.ResultStatus.SUCCESS)
            {
                if (supremoInformation.Data == null || supremoInformation.Data.Count == 0)
                {
                    // This blocks until the user closes the message box, and then no process is
                    // started.
                    DXMessageBox.Show("Keine SupRemo-Daten hinterlegt.", "Hinweis");
                    return;
                }

                // When several SupRemo entries come back, only the first is used.
                StartSupremo(supremoInformation.Data.FirstOrDefault());
            }
        }

        /// <summary>
        /// Fetches the device record by I3D from the service before opening a window; its GUID, ID,
        /// I3D and class go into the session.
        /// </summary>
        private async Task StartDirectNowSession()
        {
            if (SelectedTreeItem is DeviceTreeItem selectedItem)
            {
                var deviceResult = await _webService.GetDeviceByI3D(selectedItem.Device.I3D);
                // The service's own message is appended to the notice, so the user sees why the
                // lookup failed.
                if (deviceResult.Status != global::Bradefen.Interfaces.BL.ResultStatus.SUCCESS)
                {
                    DXMessageBox.Show("Gerät für die Verbindung nicht gefunden. " + deviceResult.Message, "Hinweis");
                    return;
                }

                if (deviceResult.Data == null)
                {
                    DXMessageBox.Show("Gerät für die Verbindung nicht gefunden.", "Hinweis");
                    return;
                }

                var device = deviceResult.Data;

                // Only building, initialising and showing the window are guarded here; an
                // exception from the device lookup above is not caught by this block.
                try
                {
                    // Each session gets its own window and its own event aggregator, so sessions
                    // share no state here.
                    var window = new System.Windows.Window();

                    // The event aggregator connects the real-time manager and the connection view
                    // model created next; both receive the same instance.
                    Caliburn.Micro.EventAggregator eventAggregator = new Caliburn.Micro.EventAggregator();
                    Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Implementation.DirectNowRealTimeManager realTimeManager = new Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Implementation.DirectNowRealTimeManager(eventAggregator);
                    Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView.DirectNowShellConnectionViewModel viewModel =
                        new Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView.DirectNowShellConnectionViewModel(_directNowWebService,
                                                                                                                                      realTimeManager,
                                                                                                                                      eventAggregator);

                    // The real-time address is the stored service address with surrounding
                    // whitespace trimmed and "/RealTime" appended, so a trailing space or line
                    // break in the settings does not end up in the middle of the address.
                    await viewModel.Initialize(new AssetManagementDeviceTreeInformationDTO
                                               {
                                                   DeviceGuid = device.DeviceGuid,
                                                   DeviceId = device.DeviceId,
                                                   I3D = device.I3D,
                                                   DeviceClass = device.DeviceClass
                                               },
                                               _settings.WebServiceAddress.Trim() + "/RealTime",
                                               ConnectionInfo.Ticket);

                    Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView.DirectNowShellConnectionView view = new Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView.DirectNowShellConnectionView
                    {
                        DataContext = viewModel,
                    };

                    // The theme is applied to the view directly, because the window is created in
                    // code.
                    DevExpress.Xpf.Core.ThemeManager.SetThemeName(view, Theme.Office2019Colorful.Name);

                    // Show opens the window without blocking, so the command finishes while the
                    // session window stays open on its own.
                    window.Content = view;
                    window.Show();
                }
                catch (Exception ex)
                {
                    // Any failure while building or initialising the session appears as a plain
                    // message box, and the window is never shown.
                    DXMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Public, so it can also be called with SupRemo data from outside. If no client executable
        /// is found, it returns without starting anything and without telling the user.
        /// </summary>
        public void StartSupremo(SupRemoInformationDTO config)
        {
            string supPath = GetSupremoPath();
            if (!System.IO.File.Exists(supPath))
            {
                return;
            }

            // The remote ID and password are passed as two arguments separated by a space.
            Bradefen.Core.Utils.ProcessHelper.Start(supPath, config.RemoteID + " " + config.RemotePassword);
        }

        /// <summary>
        /// Creates a new bitmap on every call, so each group gets its own image object, and so does
        /// each backup item.
        /// </summary>
        private ImageSource GetImageByDeviceClass(string deviceClass, BradefenObjectKindNumeric kind)
        {
            switch (kind)
            {
                case BradefenObjectKindNumeric.AssetManagementSnmpDevice:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Snmp);
                case BradefenObjectKindNumeric.AssetManagementDevice:
                    // Linux and Mac are matched exactly after lower-casing; every other class,
                    // null included, gets the Windows icon, matching how AddWindowsMacLinuxDevices
                    // splits the devices.
                    switch (deviceClass?.ToLower())
                    {
                        case "linux":
                            return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Linux);
                        case "mac":
                            return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Mac);
                        default:
                            return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Windows);
                    }
                case BradefenObjectKindNumeric.AssetManagementHyperVDevice:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.HyperV);
                case BradefenObjectKindNumeric.AssetManagementSqlDevice:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Sql);
                case BradefenObjectKindNumeric.AssetManagementExchangeDevice:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Exchange);
                case BradefenObjectKindNumeric.AssetManagementIisDevice:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
                case BradefenObjectKindNumeric.AssetManagementEvtetoDevice:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.EvteTo);
                case BradefenObjectKindNumeric.AssetManagementDhcpDevice:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.DHCP);
                case BradefenObjectKindNumeric.AssetManagementDnsDevice:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.DNS);
                case BradefenObjectKindNumeric.AssetManagementBackupTool:
                    // Vendors are checked in this order and the first substring match wins. Text
                    // with no match gets the generic backup icon.
                    if (deviceClass?.ToLower().Contains("veeam") == true)
                    {
                        return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Veeam);
                    }

                    if (deviceClass?.ToLower().Contains("symantec") == true)
                    {
                        return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Symantec);
                    }

                    if (deviceClass?.ToLower().Contains("acronis") == true)
                    {
                        return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Acronis);
                    }

                    if (deviceClass?.ToLower().Contains("arcserve") == true)
                    {
                        return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Arcserve);
                    }

                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Backup);
                // Kinds without an icon give null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the path of the SupRemo executable, or an empty string when neither the fixed
        /// path nor a registered service is found.
        /// </summary>
        private string GetSupremoPath()
        {
            // The default install path is tried first. The service lookup through WMI is only used
            // when that file is missing.
            if (System.IO.File.Exists(@"C:\Program Files (x86)\Supremo\Supremo.exe"))
            {
                return @"C:\Program Files (x86)\Supremo\Supremo.exe";
            }

            //// Hole die gesuchte Instanz des Service
            var serviceSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Service Where Name = 'SupremoService'");
            // The WMI query runs every time no file exists at the fixed path, so each SupRemo
            // start without that file queries the service list again.
            ManagementObjectCollection services = serviceSearcher.Get();
            // Only the first matching service is used; the loop returns on its first pass. When no
            // service matches, the empty string returned below makes StartSupremo stop at its
            // File.Exists check.
            if (services.Count > 0)
            {
                foreach (ManagementBaseObject service in services)
                {
                    //// Hole den Pfad von der aktuell exevutierenden Service-Instanz
                    string path = service["PathName"] as string;
                    // The service PathName is expected to start with a quoted executable path;
                    // splitting on '"' gives the text inside the first pair of quotes, e.g.
                    // "\"C:\\X\\S.exe\" -s" yields C:\X\S.exe. An unquoted path has no index 1 and
                    // throws.
                    return path?.Split('"')[1];
                }
            }

            // An empty result makes the File.Exists check in StartSupremo fail, so no process is
            // started.
            return string.Empty;
        }
    }
}
