/*
 * Backs a WPF dialog that edits per-site special-device settings for one customer: IP ranges, SNMP
 * ranges with community strings, Azure app credentials, a root Active Directory OU and printer
 * counter agent entries. Initialize loads one configuration item per supplied site, along with the
 * customer's SNMP entries and credentials. It then merges each site's stored IP ranges with the
 * customer's VLANs into a per-configuration interface list. Choosing a site through
 * SelectedSpecialDeviceConfiguration narrows the SNMP and printer lists to that site's entries, or
 * to site-less entries when the site id is null. The printer part is loaded separately by
 * InitializePrinterAgent, which relies on the customer id that Initialize has set. Save writes the
 * site data back and reloads it, while printer entries are saved and deleted through their own
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Interfaces.Monitoring.AssetManagement;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Mvvm;
using DocuBoard.BL.Bradefen;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.PrinterCounter;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.Inventory.Implementation.Hardware;
using DocuBoard.Inventory.Implementation.Services.Azure;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.SelectOu;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.SpecialDeviceConfiguration
{
    /// <summary>
    /// Derives from the Caliburn.Micro Screen, so DisplayName is the window title and
    /// NotifyOfPropertyChange raises binding updates.
    /// </summary>
    public sealed class SpecialDeviceConfigurationViewModel : Screen
    {
        private readonly IAssetManagementAdServerService _assetManagementAdServerService;
        private readonly IAssetManagementSnmpService _snmpService;
        private readonly IPrinterCounterService _printerCounterService;
        /// <summary>
        /// Created by the constructor rather than passed in; every read and write of site
        /// configurations, SNMP entries, SiteMaster credentials and Azure secrets goes through it.
        /// </summary>
        private readonly CustomerSiteService _customerSiteService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementNetworkService _networkService;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Holds one wrapper per site configuration, keyed by ConfigI3D (the configuration's I3D),
        /// whose InterfaceList holds that site's IP ranges; LoadVLans rebuilds it from scratch.
        /// </summary>
        private ObservableCollection<SpecialDeviceConfigurationInterfacesModel>? _allIpRangeModel;
        /// <summary>
        /// Customer id taken from the first site passed to LoadAndSetConfigurations. Every later
        /// query, save and new DTO uses it, so it stays 0 until Initialize has run.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// The subset of SpecialDeviceSNMPConfigurations for the selected site; entries added or
        /// deleted in this view are put into, or removed from, both lists by hand.
        /// </summary>
        private ObservableCollection<CustomerSiteSpecialDeviceSNMPConfigurationsModel> _filteredSpecialDeviceSNMPConfigurations;
        private ObservableCollection<SpecialDeviceConfigurationInterfacesModel> _ipRangeModel;
        private string _newCommunityString;
        private string _newIpRange;
        private string _newSNMPIpRange;
        private CustomerSiteSpecialDeviceConfigurationItem? _selectedSpecialDeviceConfiguration;
        private ObservableCollection<CustomerSiteSpecialDeviceConfigurationItem>? _specialDeviceConfigurations;
        private ObservableCollection<CustomerSiteSpecialDeviceSNMPConfigurationsModel> _specialDeviceSNMPConfigurations;
        /// <summary>
        /// Bound enabled state of the auto-fill action; AutoFill turns it off while its query runs.
        /// </summary>
        private bool _autofillEnabled;
        private ObservableCollection<PrinterCounterModelConfiguration> _modelConfigs;
        private ObservableCollection<PrinterCounterModel> _models;
        /// <summary>
        /// Holds the printer entries of every site; FilteredPrinters is the selected site's view of
        /// it, and saving uses this full list.
        /// </summary>
        private ObservableCollection<PrinterSettingsRange>? _printers;
        private ObservableCollection<PrinterSettingsRange>? _filteredPrinters;
        private PrinterSettingsRange? _selectedPrinter;
        /// <summary>
        /// Agent configurations as read from the server; GetPrinterSettingsRangefromPCAC turns each
        /// one into a PrinterSettingsRange.
        /// </summary>
        public ObservableCollection<PrinterCounterAgentConfigurationDTO>? _printAgentConfigs;
        public ObservableCollection<CustomerSiteSpecialDeviceConfigurationItem>? SpecialDeviceConfigurations
        {
            get => _specialDeviceConfigurations;
            set => this.Set(ref _specialDeviceConfigurations, value);
        }

        public ObservableCollection<CustomerSiteSpecialDeviceSNMPConfigurationsModel> SpecialDeviceSNMPConfigurations
        {
            get => _specialDeviceSNMPConfigurations;
            set => this.Set(ref _specialDeviceSNMPConfigurations, value);
        }

        public ObservableCollection<CustomerSiteSpecialDeviceSNMPConfigurationsModel> FilteredSpecialDeviceSNMPConfigurations
        {
            get => _filteredSpecialDeviceSNMPConfigurations;
            set => this.Set(ref _filteredSpecialDeviceSNMPConfigurations, value);
        }

        public CustomerSiteSpecialDeviceConfigurationItem? SelectedSpecialDeviceConfiguration
        {
            get => _selectedSpecialDeviceConfiguration;
            // Besides storing the value, switches IpRangeModel, the SNMP list and the printer list
            // to the new site. A null value is stored but leaves those lists as they were.
            set
            {
                this.Set(ref _selectedSpecialDeviceConfiguration, value);

                if (value == null)
                    return;

                // IpRangeModel is the same InterfaceList instance held in _allIpRangeModel, so
                // ticking or adding ranges in the view changes the data that
                // SaveCustomerSiteSpecialDeviceConfiguration later writes out. It becomes null
                // when no wrapper matches the configuration's I3D.
                IpRangeModel = _allIpRangeModel?.FirstOrDefault(x => x.ConfigI3D == SelectedSpecialDeviceConfiguration.CustomerSiteSpecialDeviceConfiguration.I3D)?.InterfaceList;

                // Site ids are compared by value: a site with id 7 keeps only SNMP entries whose
                // CustomerSiteI3D is 7, while a site without an id keeps only entries that have no
                // site.
                if (SelectedSpecialDeviceConfiguration.CustomerSiteI3D != null)
                {
                    FilteredSpecialDeviceSNMPConfigurations = SpecialDeviceSNMPConfigurations
                        .Where(x =>
                        {
                            if (SelectedSpecialDeviceConfiguration.CustomerSiteI3D != null)
                            {
                                if (x.CustomerSiteI3D != null)
                                {
                                    return x.CustomerSiteI3D.Value == SelectedSpecialDeviceConfiguration.CustomerSiteI3D.Value;
                                }
                            }

                            return false;
                        }).ToObservableCollection();
                }
                else
                {
                    FilteredSpecialDeviceSNMPConfigurations = SpecialDeviceSNMPConfigurations
                        .Where(x => x.CustomerSiteI3D == null).ToObservableCollection();
                }

                // Printer filtering is skipped while Printers is null or empty, and while
                // FilteredPrinters is still null, which it is until InitializePrinterAgent creates
                // it.
                if (!Printers.IsNullOrEmpty())
                {
                    if (SelectedSpecialDeviceConfiguration.CustomerSiteI3D != null)
                    {
                        if (FilteredPrinters is not null)
                        {
                            FilteredPrinters = Printers
                                .Where(x =>
                                {
                                    if (SelectedSpecialDeviceConfiguration.CustomerSiteI3D != null)
                                    {
                                        if (x.CustomerSiteI3D != null)
                                        {
                                            return x.CustomerSiteI3D.Value == SelectedSpecialDeviceConfiguration.CustomerSiteI3D.Value;
                                        }
                                    }

                                    return false;
                                }).ToObservableCollection();
                        }
                    }
                    else if (FilteredPrinters is not null)
                    {
                        FilteredPrinters = Printers
                            .Where(x => x.CustomerSiteI3D == null).ToObservableCollection();
                    }
                }
            }
        }

        public ObservableCollection<SpecialDeviceConfigurationInterfacesModel> IpRangeModel
        {
            get => _ipRangeModel;
            set => this.Set(ref _ipRangeModel, value);
        }

        /// <summary>
        /// Text typed for a new IP range; CanAddNew checks it before AddNewIpRange can run.
        /// </summary>
        public string NewIpRange
        {
            get => _newIpRange;
            set => this.Set(ref _newIpRange, value);
        }

        public string NewSNMPIpRange
        {
            get => _newSNMPIpRange;
            set => this.Set(ref _newSNMPIpRange, value);
        }

        public string NewCommunityString
        {
            get => _newCommunityString;
            set => this.Set(ref _newCommunityString, value);
        }

        public bool AutofillEnabled
        {
            get => _autofillEnabled;
            set => this.Set(ref _autofillEnabled, value);
        }
        /// <summary>
        /// Assigning a new collection re-filters FilteredPrinters for the selected site, using the
        /// same rules as SelectedSpecialDeviceConfiguration. Adding items to the existing
        /// collection does not, which is why OrderPrinter reassigns the list.
        /// </summary>
        public ObservableCollection<PrinterSettingsRange>? Printers
        {
            get => _printers;
            set
            {
                this.Set(ref _printers, value);
                if (!Printers.IsNullOrEmpty())
                {
                    // Reached only when Printers has entries, so a configuration must be selected
                    // by then, because its CustomerSiteI3D is read here without a null check.
                    if (SelectedSpecialDeviceConfiguration.CustomerSiteI3D != null)
                    {
                        if (FilteredPrinters is not null)
                        {
                            FilteredPrinters = Printers
                                .Where(x =>
                                {
                                    if (SelectedSpecialDeviceConfiguration.CustomerSiteI3D != null)
                                    {
                                        if (x.CustomerSiteI3D != null)
                                        {
                                            return x.CustomerSiteI3D.Value == SelectedSpecialDeviceConfiguration.CustomerSiteI3D.Value;
                                        }
                                    }

                                    return false;
                                }).ToObservableCollection();
                        }
                    }
                    else if (FilteredPrinters is not null)
                    {
                        FilteredPrinters = Printers
                            .Where(x => x.CustomerSiteI3D == null).ToObservableCollection();
                    }
                }
            }
        }

        /// <summary>
        /// Per-site view bound to the printer grid. It holds the same PrinterSettingsRange objects
        /// as Printers, so edits made through it reach the saved data.
        /// </summary>
        public ObservableCollection<PrinterSettingsRange> FilteredPrinters
        {
            get => _filteredPrinters;
            set => this.Set(ref _filteredPrinters, value);
        }

        public PrinterSettingsRange? SelectedPrinter
        {
            get => _selectedPrinter;
            set => this.Set(ref _selectedPrinter, value);
        }

        public ObservableCollection<PrinterCounterModel> Models
        {
            get => _models;
            set => this.Set(ref _models, value);
        }
        public ObservableCollection<PrinterCounterModelConfiguration> ModelConfigs
        {
            get => _modelConfigs;
            set => this.Set(ref _modelConfigs, value);
        }

        public ObservableCollection<PrinterCounterAgentConfigurationDTO>? PrintAgentConfigs
        {
            get => _printAgentConfigs;
            set => this.Set(ref _printAgentConfigs, value);
        }

        /// <summary>
        /// Converts between a stored mode flag and a list of modes; it gets its own logger and
        /// network browser helper rather than injected ones.
        /// </summary>
        public PrinterCounterHelper printerCounterHelper = new PrinterCounterHelper(new BL.InventoryServices.InventoryLogger(), new DocuBoard.Inventory.Implementation.Services.SMNP.NetworkBrowserHelper(new BL.InventoryServices.InventoryLogger()));
        public ICommand SelectActiveDirectoryOuCommand { get; set; }
        public ICommand SaveCommand { get; set; }
        public ICommand SavePrinterConfigCommand { get; set; }
        public ICommand AddNewIpRangeCommand { get; set; }
        public ICommand AddNewSNMPIpRangeCommand { get; set; }
        public ICommand DeleteSNMPCommand { get; set; }
        public ICommand NewPrinterConfCommand { get; private set; }
        public ICommand DeletePrinterConfigCommand { get; private set; }
        public ICommand AutoFillCommand { get; private set; }
        public ICommand DuplicateCommand { get; private set; }
        public ICommand TestAzureConnectionCommand { get; private set; }


        /// <summary>
        /// Collections are created before InitCommands, so bindings and command predicates find
        /// non-null lists. The printer collections stay null until InitializePrinterAgent runs.
        /// </summary>
        public SpecialDeviceConfigurationViewModel(IAssetManagementAdServerService assetManagementAdServerService, IMessageManager messageManager, IWindowManager windowManager, IAssetManagementNetworkService networkService, IAssetManagementSnmpService snmpService, IPrinterCounterService printerCounterService)
        {
            _assetManagementAdServerService = assetManagementAdServerService;
            _messageManager = messageManager;
            _windowManager = windowManager;
            _networkService = networkService;
            _snmpService = snmpService;
            _printerCounterService = printerCounterService;

            _customerSiteService = new CustomerSiteService();

            DisplayName = @LocalizedStrings.SpecialDeviceConfigurationViewModel_SpecialDeviceConfigurationViewModel_Standort_Sitemaster_Konfiguration;
            SpecialDeviceConfigurations = new ObservableCollection<CustomerSiteSpecialDeviceConfigurationItem>();
            SpecialDeviceSNMPConfigurations = new ObservableCollection<CustomerSiteSpecialDeviceSNMPConfigurationsModel>();
            FilteredSpecialDeviceSNMPConfigurations = new ObservableCollection<CustomerSiteSpecialDeviceSNMPConfigurationsModel>();

            InitCommands();
        }

        /// <summary>
        /// Async commands wrap the methods that call services. Where a second argument is given, it
        /// is the can-execute predicate that enables the bound button.
        /// </summary>
        private void InitCommands()
        {
            SelectActiveDirectoryOuCommand = new AsyncCommand(SelectActiveDirectoryOu);
            SaveCommand = new AsyncCommand(Save);
            SavePrinterConfigCommand = new AsyncCommand(SavePrinterConfiguration);
            AddNewIpRangeCommand = new DelegateCommand(AddNewIpRange, CanAddNew);
            NewPrinterConfCommand = new DelegateCommand(AddNewPC);
            DeletePrinterConfigCommand = new AsyncCommand(DeletePC, CanDeletePC);
            AutoFillCommand = new AsyncCommand(AutoFill);
            DuplicateCommand = new DelegateCommand(Duplicate, CanDuplicate);
            AddNewSNMPIpRangeCommand = new DelegateCommand(AddNewSNMPIpRange, CanAddNewSNMP);
            DeleteSNMPCommand = new AsyncCommand<CustomerSiteSpecialDeviceSNMPConfigurationsModel>(ExecuteDeleteSNMPIPRange);
            TestAzureConnectionCommand = new AsyncCommand(TestAzureConnection, CanTestAzureConnection);
        }

        /// <summary>
        /// All three Azure fields of the selected site must be non-blank. The selected
        /// configuration must not be null when this is evaluated, because it is read without a
        /// check.
        /// </summary>
        private bool CanTestAzureConnection()
        {
            return !string.IsNullOrWhiteSpace(SelectedSpecialDeviceConfiguration.AzureSecretKeyCredential.TenantID) &&
                   !string.IsNullOrWhiteSpace(SelectedSpecialDeviceConfiguration.AzureSecretKeyCredential.ClientID) &&
                   !string.IsNullOrWhiteSpace(SelectedSpecialDeviceConfiguration.AzureSecretKeyCredential.SecretValue);
        }

        /// <summary>
        /// The helper performs the test and returns the outcome together with the message text.
        /// Only the message box image depends on the outcome: Asterisk on success, Hand on failure.
        /// </summary>
        private async Task TestAzureConnection()
        {
            var tenantId = SelectedSpecialDeviceConfiguration.AzureSecretKeyCredential.TenantID;
            var clientId = SelectedSpecialDeviceConfiguration.AzureSecretKeyCredential.ClientID;
            var clientSecret = SelectedSpecialDeviceConfiguration.AzureSecretKeyCredential.SecretValue;
            var azureHelper = new AzureUserHelper();
            var (valid, icon, content) = await azureHelper.TestAzureConnectionWithSecretCredentials(tenantId, clientId, clientSecret, LocalizedStrings.Culture);

            if (valid)
            {
                _messageManager.Show(content, icon, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                _messageManager.Show(content, icon, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Expects at least one site, all belonging to one customer. LoadAndSetConfigurations
        /// already selects the first item and loads VLANs; the same two steps are repeated here
        /// afterwards.
        /// </summary>
        public async Task Initialize(List<(string customerSiteName, int? customerSiteI3D, int customerI3D, bool hasSiteMaster)> customerSites)
        {
            await LoadAndSetConfigurations(customerSites);
            SelectedSpecialDeviceConfiguration = SpecialDeviceConfigurations.FirstOrDefault();
            await LoadVLans();
        }

        /// <summary>
        /// Appends to SpecialDeviceConfigurations without clearing it, so callers that reload, such
        /// as Save, must clear the list first.
        /// </summary>
        private async Task LoadAndSetConfigurations(List<(string customerSiteName, int? customerSiteI3D, int customerI3D, bool hasSiteMaster)> customerSites)
        {
            // First() throws on an empty list, and only the first entry's customer id is used for
            // every query below.
            _customerI3D = customerSites.First().customerI3D;
            var specialDeviceConfigurations = await _customerSiteService.GetCustomerSiteSpecialDeviceConfigurations(new CustomerSiteSpecialDeviceConfigurationFilter { CustomerI3Ds = _customerI3D.ObjectToList() });
            var specialDeviceSNMPConfigurationsResult = await _customerSiteService.GetCustomerSiteSpecialDeviceSNMPConfigurations(new CustomerSiteSpecialDeviceSNMPConfigurationsFilter { CustomerI3Ds = _customerI3D.ObjectToList() });
            var azureSecretKeyCredential = await _customerSiteService.GetAzureSecretKeyCredential(new AzureSecretKeyCredentialFilter { CustomerI3D = _customerI3D.ObjectToList() });
            // EmptyIfNull turns a missing Data into an empty sequence. Marking every model
            // unchanged right after loading makes HasChanges in SaveSnmpConfiguration report only
            // the edits made since.
            SpecialDeviceSNMPConfigurations = specialDeviceSNMPConfigurationsResult.Data.EmptyIfNull().Select(x => new CustomerSiteSpecialDeviceSNMPConfigurationsModel(x)).ToObservableCollection();
            SpecialDeviceSNMPConfigurations.ForEach(x => x.SetUnchanged());

            // Only active SiteMaster credentials are read; a site's HasCredentials is true when
            // any of them carries that site's id.
            var credentialsResult = await _customerSiteService.GetCustomerSiteCredentials(new AssetManagementCustomerSiteCredentialFilter { OnlyActive = true, CustomerI3Ds = customerSites.First().customerI3D.ObjectToList(), Kind = AssetManagementCustomerSiteCredentialKind.SiteMaster });

            foreach (var customerSite in customerSites)
            {
                // A site with no stored configuration or Azure credential gets a fresh DTO
                // carrying only the customer and site ids, so each item has both objects to bind
                // to and save. Matching compares nullable site ids, so a site without an id picks
                // up the entry stored without a site.
                SpecialDeviceConfigurations.Add(new CustomerSiteSpecialDeviceConfigurationItem
                {
                    CustomerSiteName = customerSite.customerSiteName,
                    CustomerSiteI3D = customerSite.customerSiteI3D,
                    HasCredentials = credentialsResult.Data.Any(x => x.CustomerSiteI3D == customerSite.customerSiteI3D),
                    HasSiteMaster = customerSite.hasSiteMaster,
                    CustomerSiteSpecialDeviceConfiguration = specialDeviceConfigurations.Data.FirstOrDefault(x => x.CustomerSiteI3D == customerSite.customerSiteI3D)
                                                             ?? new TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerSiteSpecialDeviceConfigurationDTO
                                                             {
                                                                 CustomerI3D = customerSite.customerI3D,
                                                                 CustomerSiteI3D = customerSite.customerSiteI3D
                                                             },
                    AzureSecretKeyCredential = azureSecretKeyCredential.Data.FirstOrDefault(x =>
                                               x.CustomerSiteI3D == customerSite.customerSiteI3D) ??
                                               new AzureSecretKeyCredentialDTO()
                                               {
                                                   CustomerI3D = customerSite.customerI3D,
                                                   CustomerSiteI3D = customerSite.customerSiteI3D
                                               }
                });
            }

            // Selecting here runs the setter, which needs SpecialDeviceSNMPConfigurations to be
            // filled, as it is above.
            SelectedSpecialDeviceConfiguration = SpecialDeviceConfigurations.FirstOrDefault();

            // VLANs are loaded after the items exist, because LoadVLans builds one wrapper per
            // item.
            await LoadVLans();
        }

        /// <summary>
        /// Order matters: Models and ModelConfigs must be loaded before
        /// GetPrinterSettingsRangefromPCAC maps each agent configuration's model id and mode flag
        /// onto them. _customerI3D must already have been set by Initialize.
        /// </summary>
        public async Task InitializePrinterAgent()
        {
            AutofillEnabled = true;
            // FilteredPrinters is created before Printers is assigned, so later Printers
            // assignments re-filter it. The empty Printers assigned here skips filtering.
            FilteredPrinters = new ObservableCollection<PrinterSettingsRange>();
            PrintAgentConfigs = new ObservableCollection<PrinterCounterAgentConfigurationDTO>();
            Printers = new ObservableCollection<PrinterSettingsRange>();
            await LoadModels();
            await LoadModelConfigs();
            await LoadPrinterAgentConfigs(_customerI3D);
            if (!PrintAgentConfigs.IsNullOrEmpty())
            {
                GetPrinterSettingsRangefromPCAC();
            }
        }

        /// <summary>
        /// Appends to PrintAgentConfigs, so that collection must already exist, and a second call
        /// for the same customer adds the entries again.
        /// </summary>
        public async Task LoadPrinterAgentConfigs(int customerI3D)
        {
            var filter = new PrinterCounterAgentConfigurationFilter()
            {
                CustomerI3Ds = customerI3D.ObjectToList(),
            };
            var result = await _printerCounterService.GetPrinterCounterAgentConfigurationsByFilter(filter);
            PrintAgentConfigs.AddRange(result.Data);
        }

        /// <summary>
        /// Adds to Printers without reassigning it, so FilteredPrinters is rebuilt only at the next
        /// site change or Printers assignment.
        /// </summary>
        public void GetPrinterSettingsRangefromPCAC()
        {
            if (PrintAgentConfigs.IsNullOrEmpty())
            {
                return;
            }
            foreach (var agentConfig in PrintAgentConfigs)
            {
                // The stored Modes integer is a flag value. Every model configuration whose Mode
                // is in the decoded list becomes selected; for example, a flag decoding to two
                // modes selects every ModelConfigs entry with either mode.
                var modes = printerCounterHelper.GetModesFromFlag((PrintercounterModeFlag)agentConfig.Modes);
                var selectedModelConfigs = ModelConfigs.Where(x => modes.Contains(x.Mode)).ToList();
                // Null when the stored model id is not among the loaded models.
                var selectedModels = Models.FirstOrDefault(x => x.I3D == agentConfig.ModelI3D);
                var basis = new PrinterCountRange(ModelConfigs)
                {
                    SelectedConfigs = new List<object>(selectedModelConfigs),
                    IPAddress = agentConfig.IPAddress,
                    IsNotifying = true,
                    Community = agentConfig.CommunityString,
                    SelectedModel = selectedModels,
                    DeviceName = agentConfig.PrinterName,
                };
                // SettingI3D keeps the server id, which lets saving update this record and
                // DeletePC remove it on the server.
                var pSR = new PrinterSettingsRange()
                {
                    SettingI3D = agentConfig.I3D,
                    CustomerSiteI3D = agentConfig.CustomerSiteI3D,
                    Range = basis,
                };
                Printers.Add(pSR);
            }
        }

        /// <summary>
        /// Builds the save request from every printer in Printers, not just the filtered ones. The
        /// selected modes are folded back into one flag. Every entry keeps the printer's own
        /// CustomerSiteI3D.
        /// </summary>
        public List<PrinterCounterAgentConfigurationDTO> GetPCACDTOFromPrinters()
        {
            var retValue = new List<PrinterCounterAgentConfigurationDTO>();
            foreach (var printer in Printers)
            {
                // Every selected config is cast to PrinterCounterModelConfiguration to read its
                // Mode. SelectedModel is dereferenced below, so each printer needs a model chosen
                // before saving.
                var modes = printer.Range.SelectedConfigs
                    .Select((conf) =>
                    {
                        var config = conf as PrinterCounterModelConfiguration;
                        return config.Mode;
                    }).ToList();
                // Folds the mode list back into one flag value, the reverse of GetModesFromFlag in
                // GetPrinterSettingsRangefromPCAC.
                var flag = printerCounterHelper.GetPCMFlagFromList(modes);
                var printAgentConfig = new PrinterCounterAgentConfigurationDTO()
                {
                    ModelI3D = printer.Range.SelectedModel.I3D,
                    CustomerI3D = _customerI3D,
                    CustomerSiteI3D = printer.CustomerSiteI3D,
                    Modes = flag,
                    IPAddress = printer.Range.IPAddress,
                    PrinterName = printer.Range.DeviceName,
                    CommunityString = printer.Range.Community,
                };

                // Only positive ids are copied. An entry whose SettingI3D is null leaves I3D at
                // its default and is sent as a new record.
                if (printer.SettingI3D is not null && printer.SettingI3D > 0)
                {
                    printAgentConfig.I3D = (int)printer.SettingI3D;
                }

                retValue.Add(printAgentConfig);
            }
            return retValue;
        }

        private async Task SelectActiveDirectoryOu()
        {
            // The service call runs on the thread pool through Task.Run. On error, the localized
            // message gets a line break and the service message, and the dialog is not opened.
            var ouResult = await Task.Run(() => _assetManagementAdServerService.GetAllAssetManagementAdOrganizationalUnitsByCustomer(_customerI3D));

            if (ouResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .AgentDeploymentRulesViewModel_SelectActiveDirectoryOu_BeimLadenDerOUsIstEinFehlerAufgetreten01,
                        Environment.NewLine, ouResult.Message), LocalizedStrings.Error, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            var viewModel = IoC.Get<DeploymentRuleSelectAdOuViewModel>();
            // The selection callback passed in does nothing; the chosen OU is read from SelectedOu
            // after the dialog closes.
            viewModel.Initialize(f => { }, ouResult.Data.Result.ToList());

            var windowSetting = WindowSettings.WithSize(700, 433, 500, 309);

            // Only a true dialog result stores the OU's distinguished name. The value is changed
            // on the nested DTO, so the change to the selected item is announced by hand for
            // bindings to refresh.
            if (await _windowManager.ShowDialogAsync(viewModel, settings: windowSetting) == true)
            {
                SelectedSpecialDeviceConfiguration.CustomerSiteSpecialDeviceConfiguration.RootActiveDirectoryOU =
                    viewModel.SelectedOu.DistinguishedName;
                NotifyOfPropertyChange(() => SelectedSpecialDeviceConfiguration);
            }
        }

        /// <summary>
        /// Enables AddNewIpRangeCommand only for non-blank text that matches IpLowerRegex.
        /// </summary>
        private bool CanAddNew()
        {
            return !string.IsNullOrWhiteSpace(NewIpRange) &&
                   Regex.Match(NewIpRange, DocuBoard.Common.Constants.IpLowerRegex).Success;
        }

        /// <summary>
        /// Both a community string and range text that matches IpLowerRegex are needed.
        /// </summary>
        private bool CanAddNewSNMP()
        {
            if (string.IsNullOrWhiteSpace(NewCommunityString))
                return false;

            return !string.IsNullOrWhiteSpace(NewSNMPIpRange) && Regex.Match(NewSNMPIpRange, DocuBoard.Common.Constants.IpLowerRegex).Success;
        }

        /// <summary>
        /// Adds the typed range, checked, to the InterfaceList of the wrapper whose ConfigI3D
        /// matches the selected configuration's I3D. Because IpRangeModel is that same list, the
        /// view shows it at once. Text without '_' is ignored and stays in the box.
        /// </summary>
        private void AddNewIpRange()
        {
            if (_allIpRangeModel == null)
                _allIpRangeModel = new ObservableCollection<SpecialDeviceConfigurationInterfacesModel>();

            if (!NewIpRange.Contains("_")) return;
            // Start and end come from the first and last parts of a split on '-'.
            var startIp = NewIpRange.Split('-').First();
            var endIp = NewIpRange.Split('-').Last();

            _allIpRangeModel
                .Where(x => x.ConfigI3D == SelectedSpecialDeviceConfiguration.CustomerSiteSpecialDeviceConfiguration.I3D)
                .ForEach(y =>
                {
                    y.InterfaceList?
                        .Add(new SpecialDeviceConfigurationInterfacesModel(startIp, endIp, "", true));
                });

            // Clearing the text also disables the command again through CanAddNew.
            NewIpRange = "";
        }

        private void AddNewSNMPIpRange()
        {
            // Text without '_' is ignored. The new entry takes the selected site's id, the
            // customer id and the typed community string.
            if (!NewSNMPIpRange.Contains("_")) return;

            var specialDeviceSNMPConfiguration = new TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerSiteSpecialDeviceSNMPConfigurationsDTO
            {
                IPRangeStart = NewSNMPIpRange.Split('-').First(),
                IPRangeEnd = NewSNMPIpRange.Split('-').Last(),
                CommunityString = _newCommunityString,
                CustomerSiteI3D = SelectedSpecialDeviceConfiguration.CustomerSiteI3D,
                CustomerI3D = _customerI3D
            };

            CustomerSiteSpecialDeviceSNMPConfigurationsModel specialDeviceSNMPConfigurationNode = new CustomerSiteSpecialDeviceSNMPConfigurationsModel(specialDeviceSNMPConfiguration);
            specialDeviceSNMPConfigurationNode.SetUnchanged();
            // Added to both the full list and the filtered list, because the filtered list is
            // rebuilt only when the site selection changes.
            SpecialDeviceSNMPConfigurations.Add(specialDeviceSNMPConfigurationNode);
            FilteredSpecialDeviceSNMPConfigurations.Add(specialDeviceSNMPConfigurationNode);
            NewCommunityString = "";
            NewSNMPIpRange = "";
        }

        /// <summary>
        /// Asks for confirmation first; a null item after Yes does nothing. The server delete is
        /// awaited before the item leaves both lists.
        /// </summary>
        private async Task ExecuteDeleteSNMPIPRange(CustomerSiteSpecialDeviceSNMPConfigurationsModel itemToDelete)
        {
            MessageBoxResult result = _messageManager.Show(
                LocalizedStrings.SpecialDeviceConfigurationViewModel_ExecuteDeleteSNMPIPRange_Wollen_Sie_diese_Konfiguration_wirklich_löschen_,
                string.Empty,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            if (itemToDelete != null)
            {
                await _customerSiteService.DeleteCustomerSiteSpecialDeviceSNMPConfigurations(new TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerSiteSpecialDeviceSNMPConfigurationsFilter()
                {
                    I3Ds = itemToDelete.I3D.ObjectToList()
                });
                FilteredSpecialDeviceSNMPConfigurations.Remove(itemToDelete);
                SpecialDeviceSNMPConfigurations.Remove(itemToDelete);
            }
        }

        /// <summary>
        /// Rebuilds the IP range list of every site configuration from the stored IpRange text plus
        /// the customer's VLANs. If loading the VLANs fails, every site gets only its stored
        /// ranges.
        /// </summary>
        private async Task LoadVLans()
        {
            _allIpRangeModel = new ObservableCollection<SpecialDeviceConfigurationInterfacesModel>();

            // VLANs are fetched once for the customer and reused for every configuration.
            var vLanRsult = await _networkService.GetVLansByFilter(new AssetManagementVLanFilter()
            {
                CustomerI3Ds = _customerI3D.ObjectToList()
            });

            foreach (var configuration in SpecialDeviceConfigurations.Select(x => x.CustomerSiteSpecialDeviceConfiguration))
            {
                // The wrapper is keyed by the configuration's I3D, and its InterfaceList starts
                // empty.
                var configurationModel = new SpecialDeviceConfigurationInterfacesModel(configuration.I3D, new ObservableCollection<SpecialDeviceConfigurationInterfacesModel>());

                // Stored text is used only if it contains '-' or '_'; it is split on ';' into
                // sections.
                if (!string.IsNullOrWhiteSpace(configuration.IpRange) && (configuration.IpRange.Contains("-") || configuration.IpRange.Contains("_")))
                {
                    //1 oder x IpRange Abschnitte
                    var ipRanges = configuration.IpRange.Split(';');

                    // When any section contains '_', each section becomes one entry built from the
                    // parts of its '-' split. Otherwise a single entry runs from the first to the
                    // last section. Stored entries are created checked.
                    if (ipRanges.Any(x => x.Contains("_")))
                    {
                        foreach (var ipRange in ipRanges)
                        {
                            SpecialDeviceConfigurationInterfacesModel model = new SpecialDeviceConfigurationInterfacesModel(ipRange.Split('-').First(), ipRange.Split('-').Last(), "", true);
                            configurationModel.InterfaceList.Add(model);
                        }
                    }
                    else
                    {
                        configurationModel.InterfaceList
                            .Add(new SpecialDeviceConfigurationInterfacesModel(ipRanges.First(), ipRanges.Last(), "", true));
                    }
                }

                // VLAN entries are built anew for each configuration, so each site gets its own
                // unchecked copies, and ticking a VLAN for one site leaves the others alone. A
                // failed VLAN query gives an empty list.
                var allIpRanges = vLanRsult.IsSuccess
                    ? vLanRsult.Data.Select(x => new SpecialDeviceConfigurationInterfacesModel(x.LowerIP, x.UpperIP, x.Name, false)).ToList()
                    : new List<SpecialDeviceConfigurationInterfacesModel>();
                // A VLAN is skipped when an entry with the same start and end already exists, so a
                // stored range that equals a VLAN appears once, checked.
                var otherWithoutDuplicateIpRanges = allIpRanges
                    .Where(interfaceVlanModel => !configurationModel.InterfaceList.Any(x => x.StartIp == interfaceVlanModel.StartIp && x.EndIp == interfaceVlanModel.EndIp));

                foreach (var otherWithoutDuplicateIpRange in otherWithoutDuplicateIpRanges)
                {
                    configurationModel.InterfaceList.Add(otherWithoutDuplicateIpRange);
                }

                _allIpRangeModel.Add(configurationModel);
            }

            // The selection may be null here, hence the null-conditional chain; IpRangeModel then
            // becomes null.
            IpRangeModel = _allIpRangeModel?.FirstOrDefault(x =>
                x.ConfigI3D == SelectedSpecialDeviceConfiguration?.CustomerSiteSpecialDeviceConfiguration?.I3D)?.InterfaceList;
        }

        private async Task Save()
        {
            // Remembers the selected site id, so the same site can be selected again after the
            // reload.
            var selectedSite = SelectedSpecialDeviceConfiguration.CustomerSiteI3D;

            // The three saves run concurrently, and all must finish before the lists are cleared
            // and reloaded from the server.
            await Task.WhenAll(SaveCustomerSiteSpecialDeviceConfiguration(), SaveSnmpConfiguration(), SaveAzureSecretKeyCredential());

            // Site names, ids and SiteMaster flags from the current items are combined with the
            // customer id to rebuild the input that LoadAndSetConfigurations expects.
            var customerSites = SpecialDeviceConfigurations.Select(x => (x.CustomerSiteName, x.CustomerSiteI3D, _customerI3D, x.HasSiteMaster)).ToList();

            SpecialDeviceSNMPConfigurations.Clear();
            SpecialDeviceConfigurations.Clear();

            await LoadAndSetConfigurations(customerSites);

            // If no reloaded item has the remembered id, the selection becomes null.
            SelectedSpecialDeviceConfiguration = SpecialDeviceConfigurations.FirstOrDefault(x => x.CustomerSiteI3D == selectedSite);
        }

        /// <summary>
        /// Rewrites every site's IpRange text from the checked entries of its wrapper, then sends
        /// the full list in one call. A configuration without a matching wrapper gets an empty
        /// string.
        /// </summary>
        private async Task SaveCustomerSiteSpecialDeviceConfiguration()
        {
            foreach (var config in SpecialDeviceConfigurations.Select(x => x.CustomerSiteSpecialDeviceConfiguration))
            {
                config.IpRange =
                    GetIpListAsString(
                        _allIpRangeModel?.FirstOrDefault(x => x.ConfigI3D == config.I3D));
            }

            await _customerSiteService.SaveOrUpdateCustomerSiteSpecialDeviceConfigurations(
                SpecialDeviceConfigurations.Select(x => x.CustomerSiteSpecialDeviceConfiguration).ToList());
        }

        private async Task SaveSnmpConfiguration()
        {
            // Only entries whose HasChanges is true are sent.
            var specialDeviceSNMPConfigurations = SpecialDeviceSNMPConfigurations
                .Where(changed => changed.HasChanges)
                .Select(changed => changed.ToDTO()).ToList();

            await _customerSiteService.SaveOrUpdateCustomerSiteSpecialDeviceSNMPConfigurations(specialDeviceSNMPConfigurations);
        }

        private async Task SaveAzureSecretKeyCredential()
        {
            // Each site's credential is saved in its own call, one after another, including sites
            // whose fields were left empty.
            foreach (var azureCredentialDTO in SpecialDeviceConfigurations.Select(x => x.AzureSecretKeyCredential))
            {
                await _customerSiteService.SaveOrUpdateAzureSecretKeyCredential(azureCredentialDTO);
            }
        }

        private string GetIpListAsString(SpecialDeviceConfigurationInterfacesModel? model)
        {
            if (model == null)
            {
                return "";
            }

            var allIpRanges = new StringBuilder();

            var selectedIpRanges = model.InterfaceList.Where(x => x.IsChecked).ToList();

            foreach (var ipRange in selectedIpRanges)
            {
                // IndexOf finds the entry's position, so no separator follows the last one.
                allIpRanges.Append(ipRange.StartIp + "_" + ipRange.EndIp +
                                   (selectedIpRanges.IndexOf(ipRange) + 1 >= selectedIpRanges.Count
                                       ? ""
                                       : "-"));
            }

            return allIpRanges.ToString();
        }

        /// <summary>
        /// Creates an empty printer entry for the selected site, with community "public" and the
        /// first available config selected. A null SettingI3D marks it as not yet stored.
        /// </summary>
        public void AddNewPC()
        {
            var basis = new PrinterCountRange(ModelConfigs)
            {
                Community = "public",
                IsNotifying = true,
            };
            SelectFirstConfig(basis);
            var pSR = new PrinterSettingsRange()
            {
                Range = basis,
                SettingI3D = null,
                CustomerSiteI3D = SelectedSpecialDeviceConfiguration.CustomerSiteI3D,
            };
            SelectFirstConfig(pSR.Range);
            // Added to both lists; OrderPrinter then replaces Printers with a sorted copy and
            // rebuilds FilteredPrinters through the Printers setter.
            Printers.Add(pSR);
            FilteredPrinters.Add(pSR);
            OrderPrinter();
        }

        /// <summary>
        /// Deleting needs the printer list loaded and a printer selected.
        /// </summary>
        public bool CanDeletePC()
        {
            return Printers != null && SelectedPrinter != null;
        }

        /// <summary>
        /// Uses the same confirmation text as SNMP deletion. A printer with a SettingI3D is deleted
        /// on the server first, while an unsaved one is only removed locally.
        /// </summary>
        public async Task DeletePC()
        {
            MessageBoxResult result = _messageManager.Show(
                LocalizedStrings.SpecialDeviceConfigurationViewModel_ExecuteDeleteSNMPIPRange_Wollen_Sie_diese_Konfiguration_wirklich_löschen_,
                string.Empty,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            if (SelectedPrinter.SettingI3D != null)
            {
                await _printerCounterService.DeletePrinterCounterAgentConfigurations(
                    new PrinterCounterAgentConfigurationFilter()
                    {
                        I3Ds = ((int)SelectedPrinter.SettingI3D).ObjectToList(),
                    });
            }
            Printers?.Remove(SelectedPrinter);
            FilteredPrinters?.Remove(SelectedPrinter);
        }

        /// <summary>
        /// Sends every printer of every site, not only the selected site's, in one call.
        /// </summary>
        public async Task SavePrinterConfiguration()
        {
            await _printerCounterService.SaveOrUpdatePrinterCounterAgentConfigurations(GetPCACDTOFromPrinters());
        }

        public async Task AutoFill()
        {
            // Turns the auto-fill button off while the query runs; the last line turns it on
            // again.
            AutofillEnabled = false;

            // Queries SNMP details of printer device types for the customer, narrowed to the
            // selected site when it has an id. With no site id, CustomerSiteI3Ds is left null.
            var filter = new AssetManagementSNMPDetailFilter()
            {
                CustomerI3Ds = ((int?)_customerI3D).ObjectToList()!,
                CustomerSiteI3Ds = SelectedSpecialDeviceConfiguration.CustomerSiteI3D?.ObjectToList()!,
                DeviceTypes = DeviceConfigurationConstants.PrinterTypes.ObjectToList()!,
            };

            var networkDevicesResult = await _snmpService.GetAllAssetManagementSnmpDetailByFilter(
                    new GetAllAssetManagementSNMPDetailByCustomerRequest
                    {
                        Filter = filter,
                        LoadInfo = null,
                    });

            if (networkDevicesResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .PrinterCountInventoryViewModel_AutoFill_BeimLadenDerDruckerIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, networkDevicesResult.Message), LocalizedStrings.Error, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            // With no site id, the server filter has no site restriction, so the site-less devices
            // are picked out here. For a site, the result is used as returned.
            List<AssetManagementSNMPDetailDTO> devices = SelectedSpecialDeviceConfiguration.CustomerSiteI3D == null ? networkDevicesResult.Data.Where(x => x.CustomerSiteI3D == null).ToList() : networkDevicesResult.Data;

            devices.ForEach(x =>
            {
                // Each found device becomes a new, unsaved entry for the selected site, with
                // community "public" and the device's name and IP address.
                Printers.Add(new PrinterSettingsRange()
                {
                    Range = new PrinterCountRange(ModelConfigs)
                    {
                        Community = "public",
                        DeviceName = x.DeviceName,
                        IPAddress = x.IPAddress,
                    },
                    SettingI3D = null,
                    CustomerSiteI3D = SelectedSpecialDeviceConfiguration.CustomerSiteI3D,
                });
            });

            // SelectFirstConfig runs over the whole Printers list, not only the new entries.
            foreach (var printer in Printers)
                SelectFirstConfig(printer.Range);

            // The reassignment inside OrderPrinter is what puts the new printers into
            // FilteredPrinters, since they were added only to Printers.
            OrderPrinter();
            AutofillEnabled = true;
        }

        /// <summary>
        /// Duplicating needs the printer list loaded and a printer selected.
        /// </summary>
        public bool CanDuplicate()
        {
            return Printers != null && SelectedPrinter != null;
        }

        /// <summary>
        /// Copies IP, name, community and model from the selected printer into a new unsaved entry
        /// for the selected site. The chosen configs are not copied; the first available one is
        /// selected instead.
        /// </summary>
        public void Duplicate()
        {
            if (SelectedPrinter is null)
            {
                return;
            }
            var duplicated = new PrinterSettingsRange()
            {
                CustomerSiteI3D = SelectedSpecialDeviceConfiguration.CustomerSiteI3D,
                Range = new PrinterCountRange(ModelConfigs)
                {
                    IPAddress = SelectedPrinter.Range.IPAddress,
                    DeviceName = SelectedPrinter.Range.DeviceName,
                    Community = SelectedPrinter.Range.Community,
                    SelectedModel = SelectedPrinter.Range.SelectedModel,
                },
                SettingI3D = null,
            };
            SelectFirstConfig(duplicated.Range);
            // Added only to Printers; the reassignment inside OrderPrinter brings it into
            // FilteredPrinters.
            Printers.Add(duplicated);
            OrderPrinter();
        }

        /// <summary>
        /// On error, shows the message and sets Models to an empty, non-null collection, so later
        /// model lookups find nothing instead of failing.
        /// </summary>
        private async Task LoadModels()
        {
            var filter = new PrinterCounterModelFilter();
            var result = await _printerCounterService.GetPrinterCounterModels(filter);

            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .PrinterCounterReadingViewModel_LoadModels_BeimLadenDerModelleIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), LocalizedStrings.Error, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                Models = new ObservableCollection<PrinterCounterModel>();
                return;
            }

            Models = new ObservableCollection<PrinterCounterModel>(result.Data
                .Select(x => new PrinterCounterModel(x)));
        }
        /// <summary>
        /// On error, ModelConfigs is set to an empty collection, so new printer ranges get no
        /// config to select.
        /// </summary>
        private async Task LoadModelConfigs()
        {
            var filter = new PrinterCounterModelConfigurationFilter();
            var result = await _printerCounterService.GetPrinterCounterModelConfigurations(filter);

            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .PrinterCounterReadingViewModel_LoadModelConfigs_BeimLadenDerKonfigurationenVonDemModellIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), LocalizedStrings.Error, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                ModelConfigs = new ObservableCollection<PrinterCounterModelConfiguration>();
                return;
            }

            ModelConfigs = new ObservableCollection<PrinterCounterModelConfiguration>(result.Data
                .Select(x => new PrinterCounterModelConfiguration(x)));
        }

        /// <summary>
        /// Adds the first entry of FilteredConfigs to SelectedConfigs when there is one, then
        /// raises the change for SelectedConfigs either way so bound controls reread it.
        /// </summary>
        private void SelectFirstConfig(PrinterCountRange printer)
        {
            var config = printer.FilteredConfigs.FirstOrDefault();
            if (config != null)
            {
                printer.SelectedConfigs.Add(config);
            }
            printer.NotifyOfPropertyChange(() => printer.SelectedConfigs);
        }

        /// <summary>
        /// Builds a new collection sorted by DeviceName with a collection expression and assigns it
        /// through the Printers setter, which rebuilds FilteredPrinters for the selected site from
        /// the sorted list. SelectedPrinter is not changed.
        /// </summary>
        public void OrderPrinter()
        {
            Printers =
            [
                .. Printers.OrderBy(printer => printer.Range.DeviceName),
            ];
            NotifyOfPropertyChange(() => Printers);
        }
    }
}
