/*
 * Backs a dialog that moves one or more devices or servers of a customer to another customer site,
 * or detaches them from any site. The caller uses one Initialize overload, which stores its list
 * in the matching field, loads the customer's sites into SiteI3DsWithNames beside the fixed key 0
 * that stands for no site, and preselects the first item's site. SaveCommand runs Save, which
 * takes the first list that is set, in a fixed order. Windows tree devices go through a role
 * check, a reload of full DTOs, a save and a tree-wide event; each server type is handed to
 * SaveSiteDeviceHelper. A successful Windows save, or any finished helper call, closes the dialog
 * with true, and AbortCommand closes it with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Mvvm;
using DocuBoard.BL.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Events.Customer;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Customer.Helper;
using DocuBoard.WPF.Views.Deployment.AgentDashboard;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Customer
{
    public sealed class DeviceCustomerSiteSelectionViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;
        private readonly ICustomerSiteService _customerSiteService;

        /// <summary>
        /// Customer whose sites LoadSites fetches; each Initialize overload sets it before loading.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Holds a key of SiteI3DsWithNames: 0 means no site, and null means nothing is selected,
        /// which Initialize uses when an item's site is not among the loaded sites.
        /// </summary>
        private int? _selectedSite;
        private Dictionary<int?, string> _siteI3DsWithNames;
        /// <summary>
        /// Tree DTOs of the Windows devices. SaveWindowsDevice writes the new site into them after
        /// saving and sends them in the published event.
        /// </summary>
        private List<AssetManagementDeviceTreeInformationDTO> _devices;

        /// <summary>
        /// Each server list is filled by its own Initialize overload. Save only passes the first
        /// element of the first list it finds to the helper.
        /// </summary>
        private List<AssetManagementSQLServerDTO> _sqlServer;
        private List<AssetManagementExServerDTO> _exchangeServer;
        private List<AssetManagementIISServerDTO> _iisServer;
        private List<AssetManagementDHCPServerConfigurationDTO> _dhcpServer;
        private List<AssetManagementDNSServerDTO> _dnsServer;
        private List<AssetManagementVMHostDTO> _vmHostServer;
        private List<AssetManagementHVSystemServiceDTO> _hvHostServer;

        private readonly SaveSiteDeviceHelper _saveSiteDeviceHelper;

        public DeviceCustomerSiteSelectionViewModel(
            IMessageManager messageManager,
            IAssetManagementServerService serverService,
            ICustomerSiteService customerSiteService,
            IAssetManagementSqlServerService assetManagementSqlServerService,
            IAssetManagementServerService serverExchangeService, IAssetManagementIisServerService assetManagementIISServerService,
            IAssetManagementDhcpServerService assetManagementDhcpServer, IAssetManagementServerService dnsserverService, IAssetManagementVmServerService assetManagementvmServerService, IAssetManagementHvServerService assetManagementHvServerService)
        {
            _messageManager = messageManager;
            _serverService = serverService;
            _customerSiteService = customerSiteService;

            // The server-type save paths go through this helper, so it receives every specialised
            // service, including the server service passed again for Exchange and DNS.
            _saveSiteDeviceHelper = new SaveSiteDeviceHelper(messageManager, assetManagementIISServerService, customerSiteService, assetManagementSqlServerService, serverExchangeService, assetManagementDhcpServer, dnsserverService, assetManagementvmServerService, assetManagementHvServerService);

            DisplayName = LocalizedStrings.InfrastrukturstandortAuswählen;
            // The key 0 entry exists before any site is loaded, so 0 is always selectable and can
            // be used as the fallback lookup key; LoadSites adds the real sites beside it.
            SiteI3DsWithNames = new Dictionary<int?, string> { { 0, LocalizedStrings.DeviceCustomerSiteSelectionViewModel_DeviceCustomerSiteSelectionViewModel_KeinemStandortZuweisen } };

            InitCommands();
        }

        #region Commands

        public ICommand AbortCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }

        #endregion

        #region Properties

        public Dictionary<int?, string> SiteI3DsWithNames
        {
            get => _siteI3DsWithNames; 
            set => Set(ref _siteI3DsWithNames, value);
        }

        public int? SelectedSite
        {
            get => _selectedSite;
            set => Set(ref _selectedSite, value);
        }

        #endregion

        private void InitCommands()
        {
            AbortCommand = new DelegateCommand(Abort);
            // Save is async, so it is wrapped in an AsyncCommand rather than a DelegateCommand.
            SaveCommand = new AsyncCommand(Save);
        }

        private void Abort()
        {
            // Closes with false as the dialog result; the returned task is not awaited.
            TryCloseAsync(false);
        }

        private async Task SaveWindowsDevice()
        {
            #region device check

            // An error here needs no further message: the role check has already shown one, or the
            // user declined, or there was no device (I3D 0), which yields an error with an empty
            // message and leaves the dialog open.
            var deviceResult = await CheckIfDeviceHasRoleAtCurrentCustomerSite();
            if (deviceResult.IsError)
            {
                return;
            }

            #endregion
            //fetch device dto (we actualli modify the tree dto) need full dto for save call
            var deviceResponse = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter { DeviceI3Ds = _devices.Select(dev => dev.I3D).ToList() });
            // A failed reload stops the save before anything is written.
            if (deviceResponse.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimLadenDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, deviceResponse.Message),LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            var devicesDto = deviceResponse.Data;


            // 0 is the no-site choice. It goes through a dedicated service call with the device
            // I3Ds instead of saving the DTOs.
            if (SelectedSite == 0)
            {
                //Setting CustomerSite to NULL is not possible anymore due to DB CONSTRAINT
                //DocuBoard - MonitoringAssetManagementDevice_UC_DocuBoardMonitoringAssetManagementDevice_Winter19 (Unique)
                var result = await _customerSiteService.RemoveCustomerSiteFromDevice(devicesDto.Result.Select(device => device.I3D).ToList());
                if (result.IsError)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.FolgenderFehlerIstAufgetreten + result.Message);
                    _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            else
            {

                // Writes the chosen site into every full DTO. A null SelectedSite also takes this
                // branch and writes null.
                List<AssetManagementDeviceDTO> devices = devicesDto.Result.AsEnumerable().ForEach(device => device.CustomerSiteI3D = SelectedSite).ToList();
                List<Task<Result<AssetManagementDeviceDTO>>> tasks = new List<Task<Result<AssetManagementDeviceDTO>>>();
                // All saves start together, and WhenAll waits for each of them; if one task
                // throws, WhenAll rethrows before the check below.
                tasks.AddRange(devices.Select(async device => await _serverService.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = device })));
                await Task.WhenAll(tasks);

                // Only the first failure in list order is reported. Saves that succeeded stay
                // saved, and the dialog stays open.
                Task<Result<AssetManagementDeviceDTO>> failedSave = tasks.FirstOrDefault(task => task.Result.IsError);

                if (failedSave != null)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, failedSave.Result.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            #region changes in tree

            // The tree DTOs receive null for the sentinel 0. For example, SelectedSite 0 gives
            // null and SelectedSite 7 gives 7.
            int? customerSiteI3D = SelectedSite == 0 ? new int?() : SelectedSite;
            _devices.ForEach(device => device.CustomerSiteI3D = customerSiteI3D);

            #endregion

            #region tree refresh globally

            // Sends the edited tree DTOs on the UI thread so subscribers can refresh their trees.
            await IoC.Get<IEventAggregator>().PublishOnUIThreadAsync(new OnDeviceCustomerSiteSet(_devices));

            #endregion
            
            // Reached only after the role check, the reload and every save have succeeded.
            await TryCloseAsync(true);
        }

        private async Task Save()
        {
            // The order of the checks decides which list is saved when more than one is set;
            // Windows devices come first.
            if (_devices != null)
            {
                await SaveWindowsDevice();
            }
            else if (_sqlServer != null)
            {
                // The SQL and Exchange branches test only for null, while the later branches also
                // require at least one element. A missing customer I3D is passed as 0, and the
                // helper's outcome is not checked before closing.
                await _saveSiteDeviceHelper.SaveSqlDevice(_sqlServer.First(), _sqlServer.First().CustomerI3D.GetValueOrDefault(), SelectedSite);
                await TryCloseAsync(true);
            }
            else if (_exchangeServer != null)
            {
                await _saveSiteDeviceHelper.SaveExchangeDevice(_exchangeServer.First(), _exchangeServer.First().CustomerI3D, SelectedSite);
                await TryCloseAsync(true);
            }
            else if (_iisServer.EmptyIfNull().Any())
            {
                await _saveSiteDeviceHelper.SaveIISDevice(_iisServer.First(), _iisServer.First().CustomerI3D.GetValueOrDefault(), SelectedSite);
                await TryCloseAsync(true);
            }
            else if (_dhcpServer.EmptyIfNull().Any())
            {
                await _saveSiteDeviceHelper.SaveDhcpDevice(_dhcpServer.First(), _dhcpServer.First().CustomerI3D.GetValueOrDefault(), SelectedSite);
                await TryCloseAsync(true);
            }
            else if (_dnsServer.EmptyIfNull().Any())
            {
                await _saveSiteDeviceHelper.SaveDnsDevice(_dnsServer.First(), _dnsServer.First().CustomerI3D, SelectedSite);
                await TryCloseAsync(true);
            }
            else if (_vmHostServer.EmptyIfNull().Any())
            {
                await _saveSiteDeviceHelper.SaveEvteToDevice(_vmHostServer.First(), _vmHostServer.First().CustomerI3D.GetValueOrDefault(), SelectedSite);
                await TryCloseAsync(true);
            }
            else if (_hvHostServer.EmptyIfNull().Any())
            {
                // If no list is set, Save does nothing and the dialog stays open.
                await _saveSiteDeviceHelper.SaveHyperVDevice(_hvHostServer.First(), _hvHostServer.First().CustomerI3D, SelectedSite);
                await TryCloseAsync(true);
            }
        }

        /// <summary>
        /// Looks only at the first device. If that device holds special roles at its current site
        /// and the user picks a different site, the user is asked to confirm, and the roles are
        /// then updated one by one. It returns an error to stop the save; the message is empty
        /// because errors are shown here.
        /// </summary>
        private async Task<Result> CheckIfDeviceHasRoleAtCurrentCustomerSite()
        {
            // These defaults stay when _devices is null or empty, so the guard below returns an
            // error.
            int? customerSiteI3D = null;
            int deviceI3D = 0;

            if (_devices.EmptyIfNull().Any())
            {
                customerSiteI3D = _devices.First().CustomerSiteI3D;
                deviceI3D = _devices.First().I3D;
            }

            if (deviceI3D == 0)
            {
                return Result.AsError(string.Empty);
            }

            // A device with no site is looked up under the default customer site instead of an
            // explicit site list.
            var specialDeviceFilter = new CustomerSiteSpecialDeviceFilter
            {
                CustomerSiteI3Ds = customerSiteI3D == null ? new List<int>() : customerSiteI3D.Value.ObjectToList(),
                IncludeDefaultCustomerSite = customerSiteI3D == null,
                DeviceI3Ds = deviceI3D.ObjectToList()
            };

            var rolesResult = await _customerSiteService.GetCustomerSiteSpecialDevices(specialDeviceFilter);
            if (rolesResult.IsError)
            {
                string message = string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_BeimLadenDerRollenIstFolgenderFehlerAufgetreten01, Environment.NewLine, rolesResult.Message);
                _messageManager.ShowError(message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return Result.AsError(string.Empty);
            }

            // Null and 0 are compared as equal. For example, a device at site 5 with roles and a
            // selection of 7 triggers the prompt; a selection of 5, or a siteless device kept at
            // 0, skips it and returns success.
            if (rolesResult.Data.Any() && (customerSiteI3D ?? 0) != (SelectedSite ?? 0))
            {
                // Uses the old site's name, or an empty string if that site was not loaded.
                string siteName = SiteI3DsWithNames.TryGetValue(customerSiteI3D ?? 0, out string siteNameNullable) ? siteNameNullable : string.Empty;

                // Joins the display names of all roles found, for example "A, B".
                string result = string.Join(separator: ", ",
                        values: rolesResult.Data.Select(f => AgentDashboardViewModel.GetRoleName(f.Role)));

                // Builds the warning from three localized parts: the old site with its roles, a
                // notice about the roles, and the question naming the new site, which is looked up
                // by SelectedSite with null read as 0.
                string message1 = string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_AchtungDiesesGerätÜbernimmtBeiDemStandort1FolgendeRollen20, Environment.NewLine, siteName, result)
                                 + string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_WennSieDiesesGerätInEinenNeuenStandortVerschiebenWerdenDieseRollenAutomatischEntfernt00, Environment.NewLine)
                                 + string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_MöchtenSieDasGerätWirklichInDenNeuenStandort0Verschieben, SiteI3DsWithNames[SelectedSite ?? 0]);

                string caption = LocalizedStrings.DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_GerätÜbernimmtRollenBeiAltemStandort;
                // Answering No aborts the save without changing anything.
                if (_messageManager.Show(message1, caption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    return Result.AsError(string.Empty);
                }

                // Calls UpdateCustomerSiteSpecialDevice with null as the third argument for each
                // role found. The first failure stops the loop, and updates already made stay.
                foreach (var rolesForDevice in rolesResult.Data)
                {
                    var deleteRoleResult = await _customerSiteService.UpdateCustomerSiteSpecialDevice(rolesForDevice.CustomerI3D, rolesForDevice.CustomerSiteI3D, null, rolesForDevice.Role);
                    if (deleteRoleResult.IsError)
                    {
                        message1 = string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_BeimEntfernenDerRollenIstFolgenderFehlerAufgetreten01, Environment.NewLine, deleteRoleResult.Message);
                        _messageManager.ShowError(message1, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return Result.AsError(string.Empty);
                    }
                }
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Windows devices. LoadSites must finish before the preselection so that ContainsKey sees
        /// the real sites. An empty list leaves SelectedSite unset.
        /// </summary>
        public async Task Initialize(int customerI3D, List<AssetManagementDeviceTreeInformationDTO> devices)
        {
            _customerI3D = customerI3D;
            _devices = devices;

            await LoadSites();

            //if site set -> set
            if (_devices.Any())
            {
                AssetManagementDeviceTreeInformationDTO firstDevice = _devices.First();

                if (firstDevice.CustomerSiteI3D == null)
                {
                    // A device without a site preselects the no-site entry.
                    SelectedSite = 0;
                }
                else
                {
                    // A site missing from the loaded list, for example after LoadSites failed,
                    // leaves nothing selected.
                    SelectedSite = SiteI3DsWithNames.ContainsKey(firstDevice.CustomerSiteI3D.Value) ? firstDevice.CustomerSiteI3D : null;
                }
            }
        }

        /// <summary>
        /// Same preselection pattern as the device overload, for SQL servers.
        /// </summary>
        public async Task Initialize(int customerI3D, List<AssetManagementSQLServerDTO> sqlServer)
        {
            _customerI3D = customerI3D;
            _sqlServer = sqlServer;

            await LoadSites();

            //if site set -> set
            if (_sqlServer.Any())
            {
                AssetManagementSQLServerDTO firstDevice = _sqlServer.First();

                if (firstDevice.CustomerSiteI3D == null)
                {
                    SelectedSite = 0;
                }
                else
                {
                    SelectedSite = SiteI3DsWithNames.ContainsKey(firstDevice.CustomerSiteI3D.Value) ? firstDevice.CustomerSiteI3D : null;
                }
            }
        }

        /// <summary>
        /// Adds the customer's sites to SiteI3DsWithNames, next to the key 0 entry.
        /// </summary>
        private async Task LoadSites()
        {
            // The service is resolved from the IoC container instead of using the injected
            // _customerSiteService.
            var result = await IoC.Get<CustomerSiteService>().GetCustomerSites(new CustomerSiteFilter { CustomerI3Ds = _customerI3D.ObjectToList() });
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                // On error the dictionary keeps only the key 0 entry, so each Initialize overload
                // then turns any existing site into a null selection.
                return;
            }

            // The indexer adds or overwrites, so a duplicate I3D keeps the last name. The
            // dictionary is changed in place, so the property setter is not called.
            result.Data.ForEach(x => SiteI3DsWithNames[x.I3D] = x.Name);
        }

        /// <summary>
        /// Exchange servers, with the same preselection from the first item.
        /// </summary>
        public async Task Initialize(int customerI3D, List<AssetManagementExServerDTO> exchangeServer)
        {
            _customerI3D = customerI3D;
            _exchangeServer = exchangeServer;
            await LoadSites();
            //if site set -> set
            if (_exchangeServer.Any())
            {
                var firstDevice = _exchangeServer.First();

                if (firstDevice.CustomerSiteI3D == null)
                {
                    SelectedSite = 0;
                }
                else
                {
                    SelectedSite = SiteI3DsWithNames.ContainsKey(firstDevice.CustomerSiteI3D) ? firstDevice.CustomerSiteI3D : null;
                }
            }
        }
        /// <summary>
        /// IIS servers, with the same preselection from the first item.
        /// </summary>
        public async Task Initialize(int customerI3D, List<AssetManagementIISServerDTO> iisServer)
        {
            _customerI3D = customerI3D;
            _iisServer = iisServer;
            await LoadSites();
            //if site set -> set
            if (_iisServer.Any())
            {
                var firstDevice = _iisServer.First();

                if (firstDevice.CustomerSiteI3D == null)
                {
                    SelectedSite = 0;
                }
                else
                {
                    SelectedSite = SiteI3DsWithNames.ContainsKey(firstDevice.CustomerSiteI3D) ? firstDevice.CustomerSiteI3D : null;
                }
            }
        }
        /// <summary>
        /// DHCP server configurations, with the same preselection from the first item.
        /// </summary>
        public async Task Initialize(int customerI3D, List<AssetManagementDHCPServerConfigurationDTO> dhcpServer)
        {
            _customerI3D = customerI3D;
            _dhcpServer = dhcpServer;
            await LoadSites();
            //if site set -> set
            if (_dhcpServer.Any())
            {
                var firstDevice = _dhcpServer.First();

                if (firstDevice.CustomerSiteI3D == null)
                {
                    SelectedSite = 0;
                }
                else
                {
                    SelectedSite = SiteI3DsWithNames.ContainsKey(firstDevice.CustomerSiteI3D) ? firstDevice.CustomerSiteI3D : null;
                }
            }
        }
        /// <summary>
        /// DNS servers, with the same preselection from the first item.
        /// </summary>
        public async Task Initialize(int customerI3D, List<AssetManagementDNSServerDTO> dnsServer)
        {
            _customerI3D = customerI3D;
            _dnsServer = dnsServer;
            await LoadSites();
            //if site set -> set
            if (_dnsServer.Any())
            {
                var firstDevice = _dnsServer.First();

                if (firstDevice.CustomerSiteI3D == null)
                {
                    SelectedSite = 0;
                }
                else
                {
                    SelectedSite = SiteI3DsWithNames.ContainsKey(firstDevice.CustomerSiteI3D) ? firstDevice.CustomerSiteI3D : null;
                }
            }
        }
        /// <summary>
        /// VM hosts, with the same preselection from the first item.
        /// </summary>
        public async Task Initialize(int customerI3D, List<AssetManagementVMHostDTO> vmHostServer)
        {
            _customerI3D = customerI3D;
            _vmHostServer = vmHostServer;
            await LoadSites();
            //if site set -> set
            if (_vmHostServer.Any())
            {
                var firstDevice = _vmHostServer.First();

                if (firstDevice.CustomerSiteI3D == null)
                {
                    SelectedSite = 0;
                }
                else
                {
                    SelectedSite = SiteI3DsWithNames.ContainsKey(firstDevice.CustomerSiteI3D) ? firstDevice.CustomerSiteI3D : null;
                }
            }
        }

        /// <summary>
        /// Hyper-V system services, with the same preselection from the first item.
        /// </summary>
        public async Task Initialize(int customerI3D, List<AssetManagementHVSystemServiceDTO> hvHostServer)
        {
            _customerI3D = customerI3D;
            _hvHostServer = hvHostServer;
            await LoadSites();
            //if site set -> set
            if (_hvHostServer.Any())
            {
                var firstDevice = _hvHostServer.First();

                if (firstDevice.CustomerSiteI3D == null)
                {
                    SelectedSite = 0;
                }
                else
                {
                    SelectedSite = SiteI3DsWithNames.ContainsKey(firstDevice.CustomerSiteI3D) ? firstDevice.CustomerSiteI3D : null;
                }
            }
        }
    }
}
