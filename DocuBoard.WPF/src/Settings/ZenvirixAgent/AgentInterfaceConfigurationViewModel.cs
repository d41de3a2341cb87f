/*
 * Builds and saves the agent interface settings page: it loads the customers that have inventoried
 * devices, their sites, the stored agent interface configurations and the external helpdesk
 * configurations, and turns them into one flat list of row models. The list has a global row, then
 * one row per customer, then one row per site. AcceptChanges writes that list back. It deletes the
 * configurations of rows switched off, saves active rows that changed, saves the ticket
 * pre-configuration, and then saves the helpdesk configurations. The configuration list captured
 * by LoadData is shared state: AcceptChanges reads it, so Initialize has to run before a save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Enums;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExternalHelpdeskConfiguration;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Dashboard;
using GarteRex.Common.Extensions;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent
{
    /// <summary>
    /// Settings page whose rows are edited in the view and persisted only through AcceptChanges.
    /// </summary>
    public sealed class AgentInterfaceConfigurationViewModel : SettingsPage
    {
        private readonly IAgentInterfaceConfigurationService _agentInterfaceConfigurationService;
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IExternalHelpdeskConfigurationService _externalHelpdeskConfigurationService;
        private readonly IAuthenticationHandler _authenticationHandler;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Snapshot of the configurations returned by LoadData; AcceptChanges deletes an inactive
        /// row's configuration only when its I3D appears here.
        /// </summary>
        private List<TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO> _agentConfigurations;
        /// <summary>
        /// Stays null when LoadData returns early on an error or on an empty customer list, which
        /// AcceptChanges treats as nothing to save except the ticket pre-configuration.
        /// </summary>
        private ObservableCollection<AgentInterfaceConfigurationModel> _customerModels;
        private BitmapImage _interfaceImage;
        private AgentInterfaceConfigurationModel _selectedItem;
        /// <summary>
        /// Assigned in LoadRmmTicketConfig and saved as one step of AcceptChanges.
        /// </summary>
        private DocuBoard.WPF.Views.Settings.AgentTicketSettings.TicketPreConfiguration.TicketPreConfigurationViewModel _ticketPreConfigurationViewModel;

        public AgentInterfaceConfigurationViewModel(
            ICustomerService customerService,
            ICustomerSiteService customerSiteService,
            IAgentInterfaceConfigurationService agentInterfaceConfigurationService,
            ILocalInformationStorageService storageService,
            IMessageManager messageManager,
            IExternalHelpdeskConfigurationService externalHelpdeskConfigurationService,
            IAuthenticationHandler authenticationHandler) : base(true)
        {
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _agentInterfaceConfigurationService = agentInterfaceConfigurationService;
            _messageManager = messageManager;
            _externalHelpdeskConfigurationService = externalHelpdeskConfigurationService;
            // The handler returned by SetRequiredLicenses is the one kept, so every later license
            // and right check in this class goes through that configured instance.
            _authenticationHandler = authenticationHandler.SetRequiredLicenses(Bradefen.Interfaces.Administration.Logins.ApplicationKind.BrimevanPro,
                                                                               Bradefen.Interfaces.Administration.Logins.ApplicationKind.BrimevanInventory,
                                                                               Bradefen.Interfaces.Administration.Logins.ApplicationKind.BrimevanRFlow,
                                                                               Bradefen.Interfaces.Administration.Logins.ApplicationKind.BrimevanBradefenUpdater,
                                                                               Bradefen.Interfaces.Administration.Logins.ApplicationKind.BrimevanDirectNowRealtimeConnection,
                                                                               Bradefen.Interfaces.Administration.Logins.ApplicationKind.INotify);

            DisplayName = ResourceLinks.AgentInterfaceConfigurationDisplayName;
            Image = new BitmapImage(ResourceLinks.AgentInterfaceSettingsIcon);
            var local = storageService.LoadLocalInformation<LocalLanguageInformation>();
            // Chooses the English picture only when the stored language is English; a missing
            // storage entry or language yields false through the null-conditional chain and falls
            // back to the default picture.
            InterfaceImage = ((local?.SelectedLanguage?.TwoLetterISOLanguageName == ResourceLinks.English) ? new BitmapImage(ResourceLinks.AgentInterfaceEnglish) : new BitmapImage(ResourceLinks.AgentInterface));
            // Computed once here; LoadData reads it to clear the helpdesk-related options on every
            // row when it is false.
            HasSufficientHelpdeskLicense = _authenticationHandler.HasSpecificLicense(Bradefen.Interfaces.Administration.Logins.ApplicationKind.BrimevanPro, Bradefen.Interfaces.Administration.Logins.ApplicationKind.INotify, Bradefen.Interfaces.Administration.Logins.ApplicationKind.BrimevanRFlow);

            // Blocks the constructor until the right check finishes; without that right the page
            // is disabled.
            var result = _authenticationHandler.HasRight(RechteId.Ändern_Agentkonfiguration).WaitAndUnwrapException();
            IsEnabled = result.IsSuccess;
        }

        /// <summary>
        /// Gets or sets the customer models.
        /// </summary>
        /// <value>The customer models.</value>
        public ObservableCollection<AgentInterfaceConfigurationModel> CustomerModels
        {
            get
            {
                return _customerModels;
            }
            set
            {
                Set(ref _customerModels, value, "CustomerModels");
            }
        }

        public BitmapImage InterfaceImage
        {
            get
            {
                return _interfaceImage;
            }
            set
            {
                Set(ref _interfaceImage, value, "InterfaceImage");
            }
        }

        /// <summary>
        /// Gets and sets the selected item
        /// </summary>
        public AgentInterfaceConfigurationModel SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // Skips the notification when the same item is set again.
                if (Equals(value, _selectedItem))
                {
                    return;
                }

                _selectedItem = value;
                NotifyOfPropertyChange(() => SelectedItem);
            }
        }

        public AgentTicketSettings.TicketPreConfiguration.TicketPreConfigurationViewModel TicketPreConfigurationViewModel
        {
            get
            {
                return _ticketPreConfigurationViewModel;
            }
            set
            {
                Set(ref _ticketPreConfigurationViewModel, value, "TicketPreConfigurationViewModel");
            }
        }

        /// <summary>
        /// Only the constructor writes this in the code shown.
        /// </summary>
        public bool HasSufficientHelpdeskLicense { get; set; }

        /// <summary>
        /// Saves in a fixed order and stops at the first error: deletions, then changed agent
        /// configurations, then the ticket pre-configuration, then helpdesk configurations. Steps
        /// that already succeeded are not undone when a later step fails.
        /// </summary>
        public async override Task<Result> AcceptChanges()
        {
            // With no rows loaded, only the ticket pre-configuration is saved.
            if (CustomerModels == null)
            {
                return await TicketPreConfigurationViewModel.Save();
            }
            // Collects rows switched off that already have a stored configuration (I3D above 0);
            // rows that never had one are skipped.
            List<int> intList = CustomerModels.Where((AgentInterfaceConfigurationModel x) => !x.Active && x.AgentInterfaceConfiguration != null && x.AgentInterfaceConfiguration.I3D > 0).Select(delegate (AgentInterfaceConfigurationModel x)
            {
                AgentInterfaceConfigurationModel agentInterfaceConfigurationModel = x;
                return agentInterfaceConfigurationModel.AgentInterfaceConfiguration.I3D;
            }).ToList();
            List<int> intListToRemove = new List<int>();
            // Keeps only IDs that were present at load time; for example an inactive row with I3D
            // 17 is deleted only if a loaded configuration has I3D 17.
            foreach (int configI3D in intList)
            {
                if (_agentConfigurations.Any((TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO x) => x.I3D == configI3D))
                {
                    intListToRemove.Add(configI3D);
                }
            }
            if (intListToRemove.Any())
            {
                Result result;
                // Deletes in groups of 50 through Batch; when a group fails, the error is returned
                // and groups already deleted stay deleted.
                foreach (List<int> batch in intListToRemove.Batch(50))
                {
                    result = await _agentInterfaceConfigurationService.DeleteAgentInterfaceConfigurations(new Bradefen.Interfaces.ZenvirixAgent.AgentInterfaceConfigurationFilter
                    {
                        I3Ds = batch
                    });
                    if (result.IsError)
                    {
                        return result;
                    }
                }
            }
            // Only active rows flagged as changed are converted to DTOs; unchanged active rows are
            // not resent.
            List<TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO> changedConfigs = (from x in CustomerModels
                                                                                                                               where x.Active && x.HasChanged
                                                                                                                               select x).Select(delegate (AgentInterfaceConfigurationModel x)
                                                                                                                               {
                                                                                                                                   AgentInterfaceConfigurationModel agentInterfaceConfigurationModel = x;
                                                                                                                                   return agentInterfaceConfigurationModel.AgentInterfaceConfiguration.GetAgentInterfaceConfigurationDto();
                                                                                                                               }).ToList();

            if (changedConfigs.Any())
            {
                changedConfigs.ForEach(delegate (TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO x)
                {
                    // Every DTO sent here gets ShowYourDevice set to true, whatever the row held.
                    x.ShowYourDevice = true;
                });
                IEnumerable<List<TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO>> agentInterfaceConfigurationDtoBatches = changedConfigs.Batch(50);
                foreach (List<TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO> agentInterfaceConfigurationDtoBatch in agentInterfaceConfigurationDtoBatches)
                {
                    // Saves in groups of 50; the first failing group's result is returned and
                    // later groups are not sent.
                    Result<List<TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO>> agentInterfaceConfigurations = await _agentInterfaceConfigurationService.SaveOrUpdateAgentInterfaceConfigurations(agentInterfaceConfigurationDtoBatch);
                    if (agentInterfaceConfigurations.IsError)
                    {
                        return agentInterfaceConfigurations;
                    }
                }
            }

            // Runs after the agent configurations, so a failure here leaves those saved but skips
            // all helpdesk configurations.
            var saveTickePreConfig = await TicketPreConfigurationViewModel.Save();
            if (saveTickePreConfig.IsError)
            {
                return saveTickePreConfig;
            }

            // Unlike agent configurations, a helpdesk DTO is built for every active row, changed
            // or not.
            var helpdeskConfigsToSave = CustomerModels.Where(x => x.Active).Select(x => x.ExternalHelpdeskConfiguration.GetExternalHelpdeskConfigurationDto()).ToList();

            // For each active customer-level row, that is one without a site, its inactive site
            // rows inherit the customer's helpdesk settings.
            foreach (var customer in CustomerModels.Where(x => x.Active && !x.CustomerSiteI3D.HasValue))
            {
                var inactiveCustomerSites = CustomerModels.Where(x => !x.Active && x.CustomerI3D == customer.CustomerI3D && x.CustomerSiteI3D.HasValue).ToList();
                if (!inactiveCustomerSites.Any())
                {
                    continue;
                }

                // A customer without a helpdesk DTO has nothing to copy, so its inactive sites are
                // left as they are.
                var configToOverride = customer.ExternalHelpdeskConfiguration.GetExternalHelpdeskConfigurationDto();
                if (configToOverride == null)
                {
                    continue;
                }

                // Example: customer 5 is active with AllowHelpdeskCreation true and its site 9 is
                // inactive. A DTO for customer 5, site 9 is added with the same two flags. Its I3D
                // is the site's own stored helpdesk I3D, or 0 when the site has none.
                helpdeskConfigsToSave.AddRange(inactiveCustomerSites.Select(inactiveCustomerSite => new ExternalHelpdeskConfigurationDTO
                {
                    AllowHelpdeskCreation = configToOverride.AllowHelpdeskCreation,
                    CustomerI3D = inactiveCustomerSite.CustomerI3D,
                    CustomerSiteI3D = inactiveCustomerSite.CustomerSiteI3D,
                    TicketReleaseSystemEnabled = configToOverride.TicketReleaseSystemEnabled,
                    I3D = ValidateI3D(inactiveCustomerSite.ExternalHelpdeskConfiguration.GetExternalHelpdeskConfigurationDto()),
                }));
            }

            // Nothing to send counts as success.
            if (!helpdeskConfigsToSave.Any())
            {
                return Result.AsSuccess();
            }
            Result<List<ExternalHelpdeskConfigurationDTO>> helpdeskConfigResult = await _externalHelpdeskConfigurationService.SaveOrUpdateExternalHelpdeskConfiguration(helpdeskConfigsToSave);

            // On success the saved list is discarded and a plain success is returned.
            return helpdeskConfigResult.IsError ? helpdeskConfigResult : Result.AsSuccess();
        }

        /// <summary>
        /// Returns the DTO's I3D, or 0 when no DTO exists or its I3D is already 0.
        /// </summary>
        private int ValidateI3D(ExternalHelpdeskConfigurationDTO dto)
        {
            if (dto == null || dto.I3D == 0)
            {
                return 0;
            }

            return dto.I3D;
        }

        /// <summary>
        /// LoadData is awaited before the ticket pre-configuration starts. LoadRmmTicketConfig is
        /// not awaited, but it assigns TicketPreConfigurationViewModel before its first await, so
        /// the property is set when Initialize returns. The child's own initialization may still be
        /// running at that point.
        /// </summary>
        public async override Task Initialize()
        {
            await LoadData();
            _ = LoadRmmTicketConfig();
            await base.Initialize();
        }

        /// <summary>
        /// Resolves the child view model from the IoC container and then initializes it; the
        /// property is set before initialization completes.
        /// </summary>
        private async Task LoadRmmTicketConfig()
        {
            TicketPreConfigurationViewModel = IoC.Get<AgentTicketSettings.TicketPreConfiguration.TicketPreConfigurationViewModel>();
            await TicketPreConfigurationViewModel.Initialize();
        }

        /// <summary>
        /// Loads the data in sequence and returns at the first failure with CustomerModels
        /// unchanged. The sequence is customers, sites, agent configurations, helpdesk
        /// configurations, then the rows are built.
        /// </summary>
        private async Task LoadData()
        {
            // The empty search text is passed to the service as the search term.
            Result<List<CustomerPreviewDTO>> customersWithDevices = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);
            // A failed search is only logged, while an empty result shows a notice asking the user
            // to inventory a customer; both cases stop loading.
            if (customersWithDevices.IsError || !customersWithDevices.Data.Any())
            {
                if (customersWithDevices.IsError)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error("Error with LoadData: Beim Laden der Kunden trat ein Fehler auf: " + customersWithDevices.Message);
                }
                else
                {
                    _messageManager.Show(LocalizedStrings.AgentInterfaceConfigurationViewModel_LoadData_Bitte_inventarisieren_Sie_einen_Kunden__um_diese_Einstellungen_vorzunehmen, "Hinweis");
                }

                return;
            }

            // Sites are requested only for the customers found above.
            Result<List<CustomerSiteDTO>> customerSites = await _customerSiteService.GetCustomerSites(new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter
            {
                CustomerI3Ds = customersWithDevices.Data.Select(x => x.I3D).ToList()
            });
            if (customerSites.IsError)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Error with LoadData: Beim Laden der Standorte trat ein Fehler auf: " + customerSites.Message);
                return;
            }

            List<int> customerI3Ds = customersWithDevices.Data.Select(x => x.I3D).ToList();
            // Adds customer 0 so the global configuration, stored with CustomerI3D 0, is fetched
            // along with the customers' own.
            customerI3Ds.Add(0);

            Result<List<TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO>> agentConfigurations = await _agentInterfaceConfigurationService.GetAgentInterfaceConfigurations(new Bradefen.Interfaces.ZenvirixAgent.AgentInterfaceConfigurationFilter
            {
                CustomerI3Ds = customerI3Ds
            });
            if (agentConfigurations.IsError || agentConfigurations.Data == null)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Error with LoadData: Beim Laden der Konfigurationen trat ein Fehler auf: " + agentConfigurations.Message);
                return;
            }

            _agentConfigurations = agentConfigurations.Data;

            // Sent with an empty filter; rows are later matched by customer and site from the
            // whole result.
            Result<List<ExternalHelpdeskConfigurationDTO>> helpdeskConfigs = await _externalHelpdeskConfigurationService.GetExternalHelpdeskConfigurationByFilter(new Bradefen.Interfaces.ExternalHelpdesk.ExternalHelpdeskConfigurationFilter
            {
            });
            if (helpdeskConfigs.IsError || helpdeskConfigs.Data == null)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Error with LoadData: Beim Laden der HelpdeskKonfigurationenen trat ein Fehler auf: " + helpdeskConfigs.Message);
                return;
            }

            // A single counter runs across all three row groups, so row IDs are unique. With two
            // customers and two sites, the global row gets 0, the customers 1 and 2, and the sites
            // 3 and 4.
            var id = 0;
            var models = new List<AgentInterfaceConfigurationModel>
            {
                new(id++, null, 0, null, LocalizedStrings.AgentInterfaceConfigurationViewModel_LoadData_Für_alle_Kunden__ohne_die_hier_unten_definierten_,
                    null,
                    _agentConfigurations.FirstOrDefault(x => x.CustomerI3D == 0),
                    helpdeskConfigs.Data.FirstOrDefault(x => x.CustomerI3D == 0))
            };
            // Customer rows get no parent and an empty site name, and take the configuration and
            // helpdesk entry with their customer I3D and no site I3D.
            models.AddRange(customersWithDevices.Data.Select(delegate (CustomerPreviewDTO customerPreviewDto)
            {
                var rowId = id;
                id = rowId + 1;
                return new AgentInterfaceConfigurationModel(rowId, null, customerPreviewDto.I3D, null, customerPreviewDto.Name, string.Empty, _agentConfigurations.FirstOrDefault(delegate (TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO interfaceConfigurationDto)
                {
                    if (interfaceConfigurationDto.CustomerI3D == customerPreviewDto.I3D)
                    {
                        return !interfaceConfigurationDto.CustomerSiteI3D.HasValue;
                    }

                    return false;
                }), helpdeskConfigs.Data.FirstOrDefault((ExternalHelpdeskConfigurationDTO helpdeskConfigurationDto) => helpdeskConfigurationDto.CustomerI3D == customerPreviewDto.I3D && !helpdeskConfigurationDto.CustomerSiteI3D.HasValue));
            }).ToList());
            models.AddRange(customerSites.Data.EmptyIfNull().Select(delegate (CustomerSiteDTO customerSiteDto)
            {
                var rowId = id;
                id = rowId + 1;
                // The parent is the first row with the site's customer I3D and no parent. Site
                // rows are added only after this ToList, so just the global and customer rows can
                // match; with no match, ParentID is null.
                return new AgentInterfaceConfigurationModel(rowId, models.FirstOrDefault(delegate (AgentInterfaceConfigurationModel y)
                {
                    if (y.CustomerI3D == customerSiteDto.CustomerI3D)
                    {
                        return !y.ParentID.HasValue;
                    }

                    return false;
                })?.ID, customerSiteDto.CustomerI3D, customerSiteDto.I3D, customersWithDevices.Data.FirstOrDefault((CustomerPreviewDTO customerPreviewDto) => customerPreviewDto.I3D == customerSiteDto.CustomerI3D)?.Name, customerSiteDto.Name, _agentConfigurations.FirstOrDefault(delegate (TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.AgentInterfaceConfigurationDTO interfaceConfigurationDto)
                {
                    if (interfaceConfigurationDto.CustomerI3D == customerSiteDto.CustomerI3D)
                    {
                        int? customerSiteI3D = interfaceConfigurationDto.CustomerSiteI3D;
                        int i = customerSiteDto.I3D;
                        return customerSiteI3D == i;
                    }
                    return false;
                }), helpdeskConfigs.Data.FirstOrDefault(delegate (ExternalHelpdeskConfigurationDTO helpdeskConfigurationDto)
                {
                    if (helpdeskConfigurationDto.CustomerI3D == customerSiteDto.CustomerI3D)
                    {
                        int? customerSiteI3D = helpdeskConfigurationDto.CustomerSiteI3D;
                        int i = customerSiteDto.I3D;
                        return customerSiteI3D == i;
                    }
                    return false;
                }));
            }).ToList());
            // Without the helpdesk licenses, requests and support, the support sub item and the
            // invoices sub item are switched off on every row before display.
            if (!HasSufficientHelpdeskLicense)
            {
                models.ForEach(delegate (AgentInterfaceConfigurationModel model)
                {
                    model.AgentInterfaceConfiguration.ShowRequestsAndSupport = false;
                    model.AgentInterfaceConfiguration.SubItemSupport = false;
                    model.AgentInterfaceConfiguration.SubItemInvoices = false;
                });
            }
            // Assigned once at the end, so the bound list changes in a single step with all rows
            // in place.
            CustomerModels = new ObservableCollection<AgentInterfaceConfigurationModel>(models);
        }

        /// <summary>
        /// Returns four localized tags for this page.
        /// </summary>
        protected override string[] GetTags()
        {
            return new string[4]
            {
                LocalizedStrings.Agent,
                LocalizedStrings.Kunden,
                LocalizedStrings.AgentInterfaceConfigurationViewModel_GetTags_ExternerHelpdesk,
                LocalizedStrings.RMM
            };
        }
    }
}
