/*
 * Shows a tree of active customers with their sites and devices, lets the user tick devices, and
 * moves the ticked devices to a target customer and optional site. Initialize must be awaited
 * first. It stores the target, then loads every active customer except the target, and gives each
 * one a single node for devices without a site. LoadCustomerSites and LoadCustomerDevices fill
 * branches on demand and merge with what is already loaded, so ticked devices survive a reload.
 * The move command gathers ticked devices from the whole tree and calls the device management
 * service. On a special-role warning it asks the user before retrying with the warning ignored.
 * Success is reported through ActionKind.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.RestRequests.DeviceManagement;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.DeviceManagement;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.MoveDeviceManagement.MoveCustomer
{
    /// <summary>
    /// Screen for moving devices between customers. It holds the loaded tree in Customers and the
    /// move target in the private fields below.
    /// </summary>
    public sealed class MoveDeviceBetweenCustomerViewModel : Screen
    {
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;
        private readonly IDeviceManagementService _deviceManagementService;

        private ObservableCollection<DeviceManagementCustomerModel> _customers;
        /// <summary>
        /// Target customer of the move, set by Initialize. The customer with this id is left out of
        /// Customers, so it never shows up as a source.
        /// </summary>
        private int _newCustomerI3D;
        /// <summary>
        /// Target site passed unchanged into both move requests. It may be null.
        /// </summary>
        private int? _newCustomerSiteI3D;

        /// <summary>
        /// Public event field. It is raised with MoveDeviceToNewCustomer only after a move the
        /// service reports as successful.
        /// </summary>
        public EventHandler<DeviceActionKind> ActionKind;
        /// <summary>
        /// Set by Initialize to 10 when opened from a customer node, otherwise 0.
        /// </summary>
        private int _padding;
        private bool _isLoading;

        public MoveDeviceBetweenCustomerViewModel(ICustomerService customerService, ICustomerSiteService customerSiteService,
            IMessageManager messageManager, IAssetManagementServerService serverService, IDeviceManagementService deviceManagementService)
        {
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _messageManager = messageManager;
            _serverService = serverService;
            _deviceManagementService = deviceManagementService;
            DisplayName = Resources.LocalizedStrings.Geraete_verschieben;
            // CanMoveCustomer is the command's enable check, so the command depends on at least
            // one device being ticked.
            MoveToSelectedCustomerCommand = new AsyncCommand(MoveToSelectedCustomer, CanMoveCustomer);
        }

        /// <summary>
        /// Walks customers, then sites, then devices, skipping null site or device collections. It
        /// returns true if any device is ticked. When Customers is null, the query yields null, and
        /// GetValueOrDefault turns that into false.
        /// </summary>
        private bool CanMoveCustomer()
        {
            var result = Customers?.Where(x => x.CustomerSites != null).SelectMany(x => x.CustomerSites)
                .Where(x => x.CustomerDevices != null).SelectMany(x => x.CustomerDevices)
                .Any(x => x.IsSelected);
            return result.GetValueOrDefault();
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        private async Task MoveToSelectedCustomer()
        {
            // Uses the same traversal as CanMoveCustomer. The list is null only when Customers is
            // null. An empty list still goes on to the service call.
            var devicesToMove = Customers?.Where(x => x.CustomerSites != null)
                .SelectMany(x => x.CustomerSites)
                .Where(x => x.CustomerDevices != null)
                .SelectMany(x => x.CustomerDevices)
                .Where(x => x.IsSelected).ToList();

            if (devicesToMove == null)
            {
                return;
            }

            // The first attempt sends IgnoreWarning false, which lets the service answer with
            // HasSpecialRole instead of moving.
            var result = await _deviceManagementService.MoveDevicesToDifferentCustomer(new MoveDevicesToDifferentCustomerRequest
            {
                DeviceI3Ds = devicesToMove.Select(device => device.DeviceI3D).ToList(),
                IgnoreWarning = false,
                NewCustomerI3D = _newCustomerI3D,
                NewCustomerSiteI3D = _newCustomerSiteI3D
            });
            // Counts as done only when IsSuccess is true and the exit code is DefaultMessage. Any
            // other combination falls through to the checks below.
            if (result.IsSuccess)
            {
                if (result.ExitCode == DefaultMessageCodes.DefaultMessage)
                {
                    // The log text lists one "- Name (id)" line per moved device, joined by
                    // newlines. The customer name comes from a lookup in Customers.
                    DocuBoardLogging.DocuBoardBllLogger.Info(
                        string.Format(Resources.LocalizedStrings.Folgende_Geraete__0__wurden_zum_Kunde__1__verschoben,
                            string.Join(Environment.NewLine, devicesToMove.Select(x => string.Format("- {0} ({1})", x.Name, x.DeviceI3D))),
                            Customers.FirstOrDefault(customer => customer.CustomerI3D == _newCustomerI3D)?.CustomerName));

                    ActionKind?.Invoke(this, DeviceActionKind.MoveDeviceToNewCustomer);
                    return;
                }
            }

            // Checked regardless of IsSuccess, so a successful result carrying HasSpecialRole also
            // leads to the confirmation dialog.
            if (result.ExitCode == DefaultMessageCodes.HasSpecialRole)
            {
                var confirmationResult = _messageManager.Show(result.Message + Environment.NewLine,
                    Resources.LocalizedStrings.Warnung, MessageBoxButton.YesNo, MessageBoxImage.Warning);

                // Any answer other than Yes ends the method without logging or showing anything.
                if (confirmationResult != MessageBoxResult.Yes)
                {
                    return;
                }

                // Repeats the request with the same device list and target, now with IgnoreWarning
                // true.
                var secondResult = await _deviceManagementService.MoveDevicesToDifferentCustomer(new MoveDevicesToDifferentCustomerRequest
                {
                    DeviceI3Ds = devicesToMove.Select(device => device.DeviceI3D).ToList(),
                    IgnoreWarning = true,
                    NewCustomerI3D = _newCustomerI3D,
                    NewCustomerSiteI3D = _newCustomerSiteI3D
                });

                if (secondResult.IsSuccess)
                {
                    if (secondResult.ExitCode == DefaultMessageCodes.DefaultMessage)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Info(
                            string.Format(Resources.LocalizedStrings.Folgende_Geraete__0__wurden_zum_Kunde__1__verschoben__Warnung_bezueglich_Zuweisungen_wurde_ignoriert,
                                string.Join(Environment.NewLine, devicesToMove.Select(x => string.Format("- {0} ({1})", x.Name, x.DeviceI3D))),
                                Customers.FirstOrDefault(customer => customer.CustomerI3D == _newCustomerI3D)?.CustomerName));
                        ActionKind?.Invoke(this, DeviceActionKind.MoveDeviceToNewCustomer);
                        return;
                    }
                }
                
                // Any second-attempt outcome other than success with DefaultMessage ends here. The
                // message is logged and shown, with a null message shown as empty text.
                DocuBoardLogging.DocuBoardBllLogger.Error(secondResult.Message);
                _messageManager.ShowError(secondResult.Message ?? "", Resources.LocalizedStrings.Fehler,
                    MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }

            // Reached for any first-attempt result that was neither a clean success nor
            // HasSpecialRole.
            DocuBoardLogging.DocuBoardBllLogger.Error(result.Message);
            _messageManager.ShowError(result.Message ?? "", Resources.LocalizedStrings.Fehler,
                MessageBoxButton.OK, MessageBoxImage.Error);
            
        }

        public ICommand MoveToSelectedCustomerCommand { get; set; }

        public int Padding
        {
            get => _padding;
            set => Set(ref _padding, value);
        }

        public ObservableCollection<DeviceManagementCustomerModel> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        /// <summary>
        /// Stores the target before loading, because LoadAllCustomers filters on _newCustomerI3D.
        /// For example, Initialize(42, null, true) sets Padding to 10 and fills Customers with
        /// every active customer except customer 42.
        /// </summary>
        public async Task Initialize(int newCustomerI3D, int? newCustomerSiteI3D = null, bool isCustomerNode = false)
        {
            _newCustomerI3D = newCustomerI3D;
            _newCustomerSiteI3D = newCustomerSiteI3D;
            Padding = isCustomerNode ? 10 : 0;
            Customers = await LoadAllCustomers();
        }

        public async Task LoadCustomerDevices(int customerI3D, int? customerSiteI3D)
        {
            // IsLoading is driven through IsLoadingHelper for the length of this block, including
            // the early return.
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                var assetManagementDeviceShortFilter = new AssetManagementDeviceShortFilter
                {
                    CustomerI3D = customerI3D
                };
                // A null, zero or negative site id queries devices without a site. For example, 7
                // sets CustomerSiteI3D to 7, while null or 0 sets WithoutCustomerSite to true.
                if ((customerSiteI3D ?? 0) > 0)
                {
                    assetManagementDeviceShortFilter.CustomerSiteI3D = customerSiteI3D.Value;
                }
                else
                {
                    assetManagementDeviceShortFilter.WithoutCustomerSite = true;
                }

                var newDevices = await _serverService.GetAllActiveAssetManagementDevicesFromCustomer(assetManagementDeviceShortFilter);
                // A failed fetch returns silently and leaves the tree as it was.
                if (!newDevices.IsSuccess)
                {
                    return;
                }

                foreach (var customer in Customers)
                {
                    if (customer.CustomerI3D != customerI3D)
                    {
                        continue;
                    }

                    // Site matching uses nullable equality. A null id matches the "without site"
                    // node that LoadAllCustomers creates, whose CustomerSiteI3D is null.
                    // CustomerSites is expected to be non-null here, which LoadAllCustomers
                    // ensures for every customer.
                    foreach (var customerSite in customer.CustomerSites)
                    {
                        if (customerSite.CustomerSiteI3D != customerSiteI3D)
                        {
                            continue;
                        }

                        customerSite.CustomerDevices ??= new ObservableCollection<DeviceManagementDeviceModel>();
                        // When something is ticked, ticked devices are kept and unticked ones
                        // removed. Fetched devices not already present are then inserted in name
                        // order. For example, with A ticked and B unticked loaded, and a server
                        // reply of A, B and C: B is removed, then B and C are added sorted, giving
                        // A, B, C with A still ticked.
                        if (customerSite.CustomerDevices.Any(devices => devices.IsSelected))
                        {
                            customerSite.CustomerDevices.RemoveWhere(x => !x.IsSelected);
                            newDevices.Data.Where(newDevices => customerSite.CustomerDevices.All(alreadyLoaded => 
                            alreadyLoaded.DeviceI3D != newDevices.I3D)).Select(devices => new DeviceManagementDeviceModel
                                {
                                    CustomerI3D = devices.CustomerI3D ?? 0,
                                    CustomerSiteI3D = devices.CustomerSiteI3D,
                                    Name = devices.ShortName,
                                    DeviceI3D = devices.I3D
                                }).ForEach(item =>
                                customerSite.CustomerDevices.AddSorted(item, sortOrder => sortOrder.Name));
                        }
                        else
                        {
                            // With nothing ticked, the list is replaced wholesale by the fresh
                            // result sorted by short name.
                            customerSite.CustomerDevices.Clear();
                            customerSite.CustomerDevices.AddRange(newDevices.Data.OrderBy(deviceOrder => deviceOrder.ShortName).Select(devices => new DeviceManagementDeviceModel
                            {
                                CustomerI3D = devices.CustomerI3D ?? 0,
                                CustomerSiteI3D = devices.CustomerSiteI3D,
                                Name = devices.ShortName,
                                DeviceI3D = devices.I3D
                            }));
                        }
                    }
                }
            }
        }

      

        public async Task LoadCustomerSites(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<CustomerSiteDTO>> customerSitesResult;
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                 customerSitesResult = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter {CustomerI3Ds = customerI3D.ObjectToList()});
                // The error text reuses the customer-loading message, formatted with a newline and
                // the service message.
                if (customerSitesResult.IsError)
                {
                    _messageManager.ShowError(string.Format(Resources.LocalizedStrings.AgentDashboardViewModel_LoadAllCustomers_BeimLadenDerKundenIstFolgenderFehlerAufgetreten01,
                            Environment.NewLine, customerSitesResult.Message), Resources.LocalizedStrings.Fehler,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The lambda parameter named site is a customer node. Only sites whose I3D is not
                // already present are appended, so repeated calls add no duplicates. The null-id
                // "without site" node stays in place.
                Customers.Where(customer => customer.CustomerI3D == customerI3D).ForEach(site =>
                {
                    if (site.CustomerSites != null)
                    {
                        var result = customerSitesResult.Data.Where(result => site.CustomerSites.All(loaded => loaded.CustomerSiteI3D != result.I3D));
                        site.CustomerSites.AddRange(result.Select(sites => new DeviceManagementCustomerSiteModel
                        {
                            CustomerI3D = sites.CustomerI3D,
                            CustomerSiteI3D = sites.I3D,
                            CustomerSiteName = sites.Name
                        }));
                    }
                    else
                    {
                        // Reached only when a customer has no site collection yet. In that case
                        // the collection is built straight from the result.
                        site.CustomerSites = new ObservableCollection<DeviceManagementCustomerSiteModel>(customerSitesResult.Data
                            .Select(sites => new DeviceManagementCustomerSiteModel
                            {
                                CustomerI3D = sites.CustomerI3D,
                                CustomerSiteI3D = sites.I3D,
                                CustomerSiteName = sites.Name
                            }));
                    }
                });
            }
        }

        private async Task<ObservableCollection<DeviceManagementCustomerModel>> LoadAllCustomers()
        {
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                // Requests a single page of int.MaxValue entries so that all active customer
                // accounts come back in one call.
                var searchAccountsThroughPagingRequest = new SearchAccountsThroughPagingRequest
                {
                    Filter = new AccountSearchFilter
                    {
                        IsActive = true,
                        AccountType = AccountType.Customer,
                        ForceSearchInOldStructure = true
                    },
                    EntriesPerPage = int.MaxValue,
                    Page = 1
                };

                var customersResult = await _customerService.SearchAccountsThroughPaging(searchAccountsThroughPagingRequest);
                // On error it shows the message and returns an empty collection, so Customers is
                // an empty list rather than null after Initialize.
                if (customersResult.IsError)
                {
                    _messageManager.ShowError(string.Format(Resources.LocalizedStrings.AgentDashboardViewModel_LoadAllCustomers_BeimLadenDerKundenIstFolgenderFehlerAufgetreten01,
                            Environment.NewLine, customersResult.Message), Resources.LocalizedStrings.Fehler,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return new ObservableCollection<DeviceManagementCustomerModel>();
                }

                var result = new ObservableCollection<DeviceManagementCustomerModel>();
                foreach (var customer in customersResult.Data.Result)
                {
                    // Skips the move target, so it never appears in the source tree.
                    if (customer.I3D != _newCustomerI3D)
                    {
                        result.Add(new DeviceManagementCustomerModel
                        {
                            CustomerI3D = customer.I3D,
                            CustomerName = customer.AccountName,
                            
                        });
                    }
                }

                // Every customer starts with exactly one site node, which has a null
                // CustomerSiteI3D and the localized "without site" label. Real sites are appended
                // later by LoadCustomerSites.
                result.ForEach(customer => customer.CustomerSites = new ObservableCollection<DeviceManagementCustomerSiteModel>{
                    new DeviceManagementCustomerSiteModel
                    {
                        CustomerI3D = customer.CustomerI3D,
                        CustomerSiteI3D = null,
                        CustomerSiteName = Resources.LocalizedStrings.DistinctUpdatesOverviewViewModel_GeneratePieChart_Ohne_Standort
                    }
                });

                return result;
            }
        }
    }
    
    /// <summary>
    /// Customer node of the tree. Only CustomerSites raises change notification, because it can be
    /// replaced after loading.
    /// </summary>
    public class DeviceManagementCustomerModel : PropertyChangedBase
    {
        private ObservableCollection<DeviceManagementCustomerSiteModel> _customerSites;

        public int CustomerI3D { get; set; }
        public string CustomerName { get; set; }

        public ObservableCollection<DeviceManagementCustomerSiteModel> CustomerSites
        {
            get => _customerSites;
            set => Set(ref _customerSites, value);
        }
    }

    /// <summary>
    /// Site node. CustomerSiteI3D is null for the "without site" node, and CustomerDevices starts
    /// null until LoadCustomerDevices fills it.
    /// </summary>
    public class DeviceManagementCustomerSiteModel : PropertyChangedBase
    {
        private ObservableCollection<DeviceManagementDeviceModel> _customerDevices;

        public int CustomerI3D { get; set; }
        public int? CustomerSiteI3D { get; set; }
        public string CustomerSiteName { get; set; }

        public ObservableCollection<DeviceManagementDeviceModel> CustomerDevices
        {
            get => _customerDevices;
            set => Set(ref _customerDevices, value);
        }
    }
    
    /// <summary>
    /// Plain device entry with no change notification. IsSelected is read by CanMoveCustomer and
    /// MoveToSelectedCustomer, and it decides what LoadCustomerDevices keeps.
    /// </summary>
    public class DeviceManagementDeviceModel
    {
        public string Name { get; set; }
        public int DeviceI3D { get; set; }
        public int CustomerI3D { get; set; }
        public int? CustomerSiteI3D { get; set; }
        public bool IsSelected { get; set; }
    }
}
