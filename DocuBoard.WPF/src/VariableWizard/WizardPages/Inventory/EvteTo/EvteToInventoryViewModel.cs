/*
 * Drives a wizard page that builds a list of hosts to inventory and publishes the selected ones to
 * later pages. Hosts enter ServerList by hand through NewEvteToServer or by scanning.
 * SearchEvteToServers fills SelectedSubnets with the DHCP IP ranges stored for the chosen
 * customer, AddRange appends a range typed by the user, and ScanSelectedSubnets probes each
 * distinct range and adds hosts not yet listed. CheckServers then tests a connection to each
 * selected host and writes the result onto its row. Every change to the list or to a row
 * republishes the selected hosts through PushInventoryData, and BeforeNextPage does so once more.
 * The customer and domain login arrive from earlier pages through OnOtherPagePushData, which must
 * run before a search or check uses them.
 */
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.EvteTo;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.EvteTo.Contracts;
using DocuBoard.DataObjects;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using Bradefen.Data.WebServices.Monitoring;
using Caliburn.Micro;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Net = System.Net;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.EvteTo
{
    public class EvteToInventoryViewModel : VariableWizardPage
    {
        /// <summary>
        /// Source of the customer's DHCP configurations, subnets and IP ranges; only
        /// SearchEvteToServers uses it.
        /// </summary>
        private readonly IAssetManagementDhcpServerService _dhcpServerService;
        public ICommand ScanSelectedSubnetsCommand { get; private set; }
        /// <summary>
        /// Ranges queued for scanning: SearchEvteToServers and AddRange fill it,
        /// ScanSelectedSubnets drains it, and the scan command is disabled while it is empty.
        /// </summary>
        public ObservableCollection<AssetManagementDHCPServerSubnetIPRangeDTO> SelectedSubnets { get; }
        public ICommand AddRangeCommand { get; private set; }
        public ICommand SearchEvteToServersCommand { get; private set; }
        public ICommand CancelEvteToServerSearchCommand { get; private set; }

        private bool _canCancelEvteToServerSearch;
        private EvteToServerViewModel _selectedServer;
        private BindableCollection<EvteToServerViewModel> _serverList;
        /// <summary>
        /// Set by OnOtherPagePushData; SearchEvteToServers dereferences it without a null check, so
        /// a customer must be pushed before searching.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// Domain login from an earlier page. When it is null, CheckServers falls back to an empty
        /// user name and a null password unless a row uses local login.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;

        public EvteToInventoryViewModel(IAssetManagementDhcpServerService dhcpServerService)
            : base(new BitmapImage(WPF.Resources.ResourceLinks.EvteTo), LocalizedStrings.EvteToInventoryView_Title)
        {
            _dhcpServerService = dhcpServerService;
            SelectedSubnets = new ObservableCollection<AssetManagementDHCPServerSubnetIPRangeDTO>();
            InitializeCommands();
            ServerList = new BindableCollection<EvteToServerViewModel>();

            // Rows are hooked as they are added and unhooked as they are removed, so edits to any
            // row (selection, IP, credentials) republish the data. Every change action, not only
            // these two, also refreshes CanCheckServers and republishes.
            ServerList.CollectionChanged += (sender, args) =>
            {
                if (args.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var server in args.NewItems.OfType<EvteToServerViewModel>())
                    {
                        server.PropertyChanged += OnVmServerPropertyChanged;
                    }
                }
                if (args.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (var server in args.OldItems.OfType<EvteToServerViewModel>())
                    {
                        server.PropertyChanged -= OnVmServerPropertyChanged;
                    }
                }

                NotifyOfPropertyChange(() => CanCheckServers);
                PushInventoryData();
            };
        }

        /// <summary>
        /// Caches the customer and the domain login chosen on earlier pages; SearchEvteToServers
        /// and CheckServers read them later.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected)
            {
                var selected = wizardData as InventoryWizardPageCustomerSelected;
                _userSelectedCustomer = selected.Customer;
            }
            else if (wizardData is InventoryWizardPageDomainLoginSelected)
            {
                _adDomainCredentials = wizardData as InventoryWizardPageDomainLoginSelected;
            }
            base.OnOtherPagePushData(sender, wizardData);
        }

       

        public BindableCollection<EvteToServerViewModel> ServerList
        {
            get { return _serverList; }
            set
            {
                if (Equals(value, _serverList)) return;
                _serverList = value;
                NotifyOfPropertyChange(() => ServerList);
            }
        }

        public EvteToServerViewModel SelectedServer
        {
            get { return _selectedServer; }
            set
            {
                if (Equals(value, _selectedServer)) return;
                _selectedServer = value;
                NotifyOfPropertyChange(() => SelectedServer);
                NotifyOfPropertyChange(() => CanDeleteEvteToServer);
            }
        }

        /// <summary>
        /// Guard for DeleteEvteToServer; the SelectedServer setter raises its change notification.
        /// </summary>
        public bool CanDeleteEvteToServer => SelectedServer != null;
        /// <summary>
        /// True once ServerList holds at least one row; the collection handler re-raises it on each
        /// change.
        /// </summary>
        public bool CanCheckServers => ServerList.Any();

        /// <summary>
        /// The setter is private; SearchEvteToServers turns it on at the start and off after
        /// walking all configurations.
        /// </summary>
        public bool CanCancelEvteToServerSearch
        {
            get => _canCancelEvteToServerSearch;
            private set
            {
                if (value.Equals(_canCancelEvteToServerSearch)) return;
                _canCancelEvteToServerSearch = value;
                NotifyOfPropertyChange(() => CanCancelEvteToServerSearch);
            }
        }

        private void InitializeCommands()
        {
            // The scan command's can-execute reads SelectedSubnets.Count, so it is false until a
            // range is queued.
            ScanSelectedSubnetsCommand = new AsyncCommand(ScanSelectedSubnets, CanScanSelectedSubnets);
            SearchEvteToServersCommand = new AsyncCommand(SearchEvteToServers);
            CancelEvteToServerSearchCommand = new DelegateCommand(CancelEvteToServerSearch);
            AddRangeCommand = new DelegateCommand<object[]>(AddRange);
        }

        /// <summary>
        /// Expects param[0] as the start address and param[1] as the subnet mask, both strings. The
        /// cast throws if either is another type, and an array shorter than two throws on indexing.
        /// The segment's first and last addresses become the queued range.
        /// </summary>
        private void AddRange(object[] param)
        {
            string startIp = (string)param[0];
            string subnetmask = (string)param[1];
            IPSegment ipSegment = new IPSegment(startIp,subnetmask);
            SelectedSubnets.Add(new AssetManagementDHCPServerSubnetIPRangeDTO()
                { IpRangeLowAddress = ipSegment.FirstAddress.ToString(), IpRangeHighAddress = ipSegment.LastAddress.ToString() });
        }

        private bool CanScanSelectedSubnets()
        {
            if (SelectedSubnets.Count == 0) return false;

            return true;
        }

        /// <summary>
        /// Publishes only rows with IsSelected set. A row's Ip fills both DisplayName and
        /// HostnameOrIpAddress, and its local credentials are passed as the alternative login
        /// whether or not IsLocalLogin is set. This runs on each collection or row change, so later
        /// pages see the selection as it changes.
        /// </summary>
        private void PushInventoryData()
        {
            PushData(
                new EvteToInventoryWizardData(
                    ServerList.Where(x => x.IsSelected).Select(x => new DeviceConnectionInformation()
                    {
                        DisplayName = x.Ip,
                        AlternativeLoginUserPassword = x.LocalPassword,
                        AlternativeLoginUser = x.LocalUsername,
                        HostnameOrIpAddress = x.Ip
                    }).ToList()));
        }

        /// <summary>
        /// Republishes once more so the next page receives the final selection even if no change
        /// event fired since the last push.
        /// </summary>
        public override void BeforeNextPage(VariableWizardPage nextPage)
        {
            PushInventoryData();
        }

        private void OnVmServerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PushInventoryData();
        }

        /// <summary>
        /// New rows start selected and become the current row, which also enables deletion.
        /// </summary>
        public void NewEvteToServer()
        {
            var newEvteToServer = new EvteToServerViewModel { IsSelected = true };
            ServerList.Add(newEvteToServer);
            SelectedServer = newEvteToServer;
        }

        /// <summary>
        /// After removal, the first remaining row becomes current, or null when the list is empty;
        /// null disables deletion again.
        /// </summary>
        public void DeleteEvteToServer()
        {
            ServerList.Remove(SelectedServer);
            SelectedServer = ServerList.FirstOrDefault();
        }

        /// <summary>
        /// Tests each selected row one at a time, awaiting each connection before starting the
        /// next. The outcome is recorded on the row's ConnectionSuccessful and Notification.
        /// </summary>
        public void CheckServers()
        {
            WorkingState.DoWork(async (token, progress) =>
            {
                var runningTasks = new List<Task>();
                // The selected rows are copied when the work starts, so later changes to
                // ServerList do not alter which rows this run tests.
                var servers = ServerList.Where(f => f.IsSelected).ToList();

                foreach (var item in servers)
                {
                    if (token.IsCancellationRequested)
                        break;

                    // A row with an empty or unparseable IP is marked failed with a format message
                    // and skipped without a connection attempt.
                    if (string.IsNullOrWhiteSpace(item.Ip) || !Net.IPAddress.TryParse(item.Ip, out Net.IPAddress outIp))
                    {
                        item.ConnectionSuccessful = false;
                        item.Notification = LocalizedStrings.CheckResultsIpAddressFormat;
                        continue;
                    }

                    while (runningTasks.Count() >= 10)
                    {
                        runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || x.Status == TaskStatus.Faulted);
                        await Task.WhenAny(runningTasks);
                    }

                    string username = _adDomainCredentials?.Domain;
                    if (!string.IsNullOrWhiteSpace(username))
                        username += @"\";
                    else
                        username = string.Empty;
                    username += _adDomainCredentials?.Username;
                    string password = _adDomainCredentials?.Password;

                    // A row set to local login replaces both the user name and the password with
                    // its own, ignoring the domain login.
                    if (item.IsLocalLogin)
                    {
                        username = item.LocalUsername;
                        password = item.LocalPassword;
                    }

                    string notification = null;
                    bool connectionSuccessful;
                    // The service is resolved from the IoC container for each row. Any exception,
                    // including one from resolving it, counts as a failed connection, and its
                    // message becomes the notification.
                    try
                    {
                        IVMWareService evteToService= IoC.Get<IVMWareService>();
                        connectionSuccessful = await evteToService.TestConnection(item.Ip, username, password, progress, token);
                    }
                    catch (Exception e)
                    {
                        connectionSuccessful = false;
                        notification = e.Message;
                    }

                    if (connectionSuccessful)
                    {
                        item.ConnectionSuccessful = true;
                        item.Notification = LocalizedStrings.CheckResultsDashboardView_Erfolgreich;
                        continue;
                    }

                    item.ConnectionSuccessful = false;
                    // Without an exception message, the row gets the generic failure text.
                    item.Notification = notification ?? LocalizedStrings.EvteToInventoryViewModel_CheckServers_Fehlgeschlagen;
                    notification = null;
                }

                await Task.WhenAll(runningTasks);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Replaces the queued ranges with every DHCP IP range stored for the selected customer. It
        /// walks configurations, then their subnets, then those subnets' ranges, with one awaited
        /// service call per item.
        /// </summary>
        public async Task SearchEvteToServers()
        {
            // The queue is cleared before the work starts, so ranges added by hand with AddRange
            // are also discarded.
            SelectedSubnets.Clear();
            await WorkingState.DoWork(async (token, progress) =>
            {
                CanCancelEvteToServerSearch = true;
                // An error result with no data is reported through progress with the service
                // message and the value 100; an empty result without error ends the search
                // silently.
                var dhcpServerConfigs = await _dhcpServerService.GetAllAssetManagementDhcpServerConfigurationByCustomer(_userSelectedCustomer.Customer.I3D);
                if (dhcpServerConfigs.Data == null || !dhcpServerConfigs.Data.Any())
                {
                    if (dhcpServerConfigs.IsError)
                    {
                        progress.Report(new Tuple<string, int>(dhcpServerConfigs.Message, 100));
                    }
                    // This early return skips the reset below, so CanCancelEvteToServerSearch
                    // stays true.
                    return;
                }

                var configurations = dhcpServerConfigs.Data;
                foreach (var configuration in configurations)
                {
                    // Cancellation is checked only between configurations and between subnets.
                    // Ranges queued before the break stay in SelectedSubnets.
                    if (token.IsCancellationRequested)
                        break;

                    // A configuration whose subnet lookup is empty or failed is skipped after any
                    // error is reported, so the remaining configurations are still searched.
                    var subnetInformations = await _dhcpServerService.GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(configuration.I3D);
                    if (subnetInformations.Data == null || !subnetInformations.Data.Any())
                    {
                        if (subnetInformations.IsError)
                        {
                            progress.Report(new Tuple<string, int>(subnetInformations.Message, 100));
                        }
                        continue;
                    }

                    var subnetInformationsList = subnetInformations.Data;
                    foreach (var subnetInformation in subnetInformationsList)
                    {
                        if (token.IsCancellationRequested)
                            break;

                        // Same handling one level down: a subnet without ranges is skipped, and
                        // its error, if any, is reported.
                        var items = await _dhcpServerService.GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo(subnetInformation.I3D);
                        if (items.Data == null || !items.Data.Any())
                        {
                            if (items.IsError)
                            {
                                progress.Report(new Tuple<string, int>(items.Message, 100));
                            }
                            continue;
                        }

                        var ranges = items.Data;
                        ranges.ForEach(x =>
                        {
                            SelectedSubnets.Add(x);
                        });
                    }
                }

                CanCancelEvteToServerSearch = false;
            });
        }

        /// <summary>
        /// Probes each queued range with the service and adds any discovered host address not
        /// already in ServerList as a selected row.
        /// </summary>
        private async Task ScanSelectedSubnets()
        {
            await WorkingState.DoWork(async (token, progress) =>
            {
                try
                {
                    // Ranges with the same high address, low address and range type collapse to
                    // one, so repeated DHCP entries are scanned once. Two entries that differ only
                    // in type are both scanned.
                    var iprange = SelectedSubnets.DistinctBy(x => new { x.IpRangeHighAddress, x.IpRangeLowAddress, x.IpRangeType });

                    foreach (var item in iprange)
                    {
                        if (token.IsCancellationRequested)
                            break;

                        IVMWareService evteToService = IoC.Get<IVMWareService>();
                        var hosts = await evteToService.SearchEvteToServersThroughIpRangeAsync(item.IpRangeLowAddress,
                            item.IpRangeHighAddress, progress, token);

                        if (hosts == null || !hosts.Any())
                            continue;

                        // Each host string is compared against the existing rows' Ip, so
                        // rescanning does not add hosts already listed, whether they came from a
                        // manual entry or an earlier scan.
                        ServerList.AddRange(hosts.Where(f => ServerList.All(sf => sf.Ip != f)).Select(s => new EvteToServerViewModel() { IsSelected = true, Ip = s }));
                    }
                    // The queue is emptied after the loop, including when cancellation broke it
                    // early. If a call throws, the catch skips this step and the ranges stay
                    // queued.
                    SelectedSubnets.Clear();
                }
                catch
                {

                }
            });
        }

        /// <summary>
        /// The loops in CheckServers, SearchEvteToServers and ScanSelectedSubnets test their token
        /// at the top of each item and break out when it is set.
        /// </summary>
        public void CancelEvteToServerSearch()
        {
            WorkingState.CancelWork();
        }
    }

    /// <summary>
    /// One row of the host list. Each setter skips equal values and raises a change notification,
    /// which the page view model uses to republish its data.
    /// </summary>
    public class EvteToServerViewModel : PropertyChangedBase
    {
        private string _ip;
        private bool _isLocalLogin;
        private string _localUsername;
        private string _localPassword;
        private bool _isSelected;
        private string _notification;
        private bool _connectionSuccessful;

        /// <summary>
        /// Only selected rows are published and connection-checked.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value.Equals(_isSelected)) return;
                _isSelected = value;
                NotifyOfPropertyChange(() => IsSelected);
            }
        }


        public string Ip
        {
            get { return _ip; }
            set
            {
                if (value == _ip) return;
                _ip = value;
                NotifyOfPropertyChange(() => Ip);
            }
        }

        /// <summary>
        /// When true, CheckServers uses LocalUsername and LocalPassword instead of the domain
        /// login.
        /// </summary>
        public bool IsLocalLogin
        {
            get { return _isLocalLogin; }
            set
            {
                if (value.Equals(_isLocalLogin)) return;
                _isLocalLogin = value;
                NotifyOfPropertyChange(() => IsLocalLogin);
            }
        }

        public string LocalUsername
        {
            get { return _localUsername; }
            set
            {
                if (value == _localUsername) return;
                _localUsername = value;
                NotifyOfPropertyChange(() => LocalUsername);
            }
        }

        public string LocalPassword
        {
            get { return _localPassword; }
            set
            {
                if (value == _localPassword) return;
                _localPassword = value;
                NotifyOfPropertyChange(() => LocalPassword);
            }
        }

        /// <summary>
        /// Written by CheckServers together with Notification, which carries the success text, the
        /// format or failure text, or an exception message.
        /// </summary>
        public bool ConnectionSuccessful
        {
            get { return _connectionSuccessful; }
            set
            {
                if (value.Equals(_connectionSuccessful)) return;
                _connectionSuccessful = value;
                NotifyOfPropertyChange(() => ConnectionSuccessful);
            }
        }

        public string Notification
        {
            get { return _notification; }
            set
            {
                if (value == _notification) return;
                _notification = value;
                NotifyOfPropertyChange(() => Notification);
            }
        }
    }
}
