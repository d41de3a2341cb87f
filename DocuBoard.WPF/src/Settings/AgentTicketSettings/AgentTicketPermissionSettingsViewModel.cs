/*
 * Builds the external helpdesk settings page, which holds one configuration per customer and one
 * per customer site, and saves the edits. On Initialize, LoadConfigurationData loads the
 * customers, every stored configuration and the sites of those customers. It then deletes the
 * configurations of customers with Status 0 and of sites that no longer exist, and saves default
 * configurations for customers and sites that have none. The result becomes a flat list of rows in
 * which each site row points to its customer row by ID. AcceptChanges sends the DTOs of all rows
 * back in one save call. Failed loads and saves show a message, are logged and stop loading early;
 * failed deletions are reported but loading goes on.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.Administration.Logins;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExternalHelpdeskConfiguration;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Settings.ZenvirixAgent;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;


using Bradefen.Interfaces.ExternalHelpdesk;
using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;




using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.Settings.AgentTicketSettings
{
    public sealed class AgentTicketPermissionSettingsViewModel : SettingsPage
    {
        #region Fields

        private readonly ICustomerService _bradefenSettingsService;
        /// <summary>
        /// Supplies the customer list that everything else on this page is built from.
        /// </summary>
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;

        private readonly IMessageManager _messageManager;

        /// <summary>
        /// Set by LoadConfigurationData and then filtered in place to drop Status 0 customers.
        /// LoadCustomerSites reads it, so it must be filled before the sites are loaded, and the
        /// display rows take their customer DTOs and names from it.
        /// </summary>
        private List<CustomerPreviewDTO> _allCustomers;

        private readonly IExternalHelpdeskConfigurationService _externalHelpdeskConfigurationService;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Only stores dependencies and sets up the page. Nothing is loaded until Initialize runs.
        /// </summary>
        public AgentTicketPermissionSettingsViewModel(
            IExternalHelpdeskConfigurationService externalHelpdeskConfigurationService, IMessageManager messageManager,
            ICustomerSiteService customerSiteService, ICustomerService customerService,
            ICustomerService bradefenSettingsService, IAuthenticationHandler authenticationHandler) : base(true)
        {
            DisplayName = LocalizedStrings.AgentTicketPermissionSettingsViewModel_AgentTicketPermissionSettingsViewModel_Agent_Ticket_Einstellungen;
            Image = new BitmapImage(ResourceLinks.AgentHelpdeskSettingsIcon);

            _externalHelpdeskConfigurationService = externalHelpdeskConfigurationService;
            _messageManager = messageManager;
            _customerSiteService = customerSiteService;
            _customerService = customerService;
            _bradefenSettingsService = bradefenSettingsService;
            SelectedExternalHelpdeskContainers = new BindableCollection<ExternalHelpdeskDisplayContainer>();

            // Raises a change notification for the property itself whenever items are added or
            // removed, so bindings on SelectedExternalHelpdeskContainers refresh on content
            // changes too. The handler is attached to the collection created in this constructor.
            SelectedExternalHelpdeskContainers.CollectionChanged += (s, a) => NotifyOfPropertyChange(() => SelectedExternalHelpdeskContainers);


            // The handler is given two required application kinds and exposed through
            // AuthenticationHandler.
            AuthenticationHandler = authenticationHandler.SetRequiredLicenses(ApplicationKind.BrimevanRFlow, ApplicationKind.BrimevanPro);
        }

        #endregion

        #region Felder

        private BindableCollection<ExternalHelpdeskDisplayContainer> _selectedExternalHelpdeskContainers;
        public BindableCollection<ExternalHelpdeskDisplayContainer> SelectedExternalHelpdeskContainers
        {
            get => _selectedExternalHelpdeskContainers;
            set => Set(ref _selectedExternalHelpdeskContainers, value);
        }

        
        
        /// <summary>
        /// Stays null until LoadConfigurationData finishes without an early return. It holds the
        /// customer rows first, then the site rows, and AcceptChanges saves the DTO of every row.
        /// </summary>
        private BindableCollection<ExternalHelpdeskDisplayContainer> _externalHelpdeskContainers;

        /// <summary>
        /// Alle Daten für die AgentHelpdeskDataGrid
        /// </summary>
        public BindableCollection<ExternalHelpdeskDisplayContainer> ExternalHelpdeskContainers
        {
            get => _externalHelpdeskContainers;
            set => Set(ref _externalHelpdeskContainers, value);
        }

        public IAuthenticationHandler AuthenticationHandler { get; }


        #endregion

        #region Private-Methoden

        /// <summary>
        /// Lädt alle CustomerSites beim Start der ViewModels
        /// </summary>
        /// <returns>Result mit Daten bzw. Error</returns>
        private async Task<Result<List<CustomerSiteDTO>>> LoadCustomerSites()
        {
            // The filter lists the I3D of every remaining customer, so only sites of customers
            // still in _allCustomers come back. Configurations of sites belonging to removed
            // customers are therefore later treated as sites that no longer exist.
            var resultCustomerSites = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter
            {
                CustomerI3Ds = _allCustomers.Select(customer => customer.I3D).ToList(),
            });

            if (resultCustomerSites.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.AgentConfigurationViewModel_LoadCustomersWithRmmAgent_FehlerBeimLadenDerKunden,
                    LocalizedStrings.DocuBoardWpf, MessageBoxButton.OK, MessageBoxImage.Error);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format(
                    LocalizedStrings.AgentConfigurationViewModel_LoadCustomersWithRmmAgent_FehlerBeimLadenDerKunden01,
                    Environment.NewLine, resultCustomerSites.Message));
                // Converts the failed result to the list-typed result so the caller can check
                // IsError.
                return Result<List<CustomerSiteDTO>>.FromResult(resultCustomerSites);
            }

            return Result<List<CustomerSiteDTO>>.AsSuccess(resultCustomerSites.Data);
        }

        /// <summary>
        /// Überprüft ob für alle Infrastrukturstandorte eine Konfiguration vorhanden ist.
        /// </summary>
        /// <param name="customersWithHelpdeskConfig">CUstomers die schon eine Konfiguration haben</param>
        /// <param name="allCustomerSites">Alle Infsstrukturstandorten</param>
        /// <param name="allLoadedHelpdeskConfigs">Alle konfigurationen</param>
        /// <returns>Daten für die Infrastrukturstandorte welche noch keine Konfiguration haben</returns>
        private (List<ExternalHelpdeskConfigurationDTO> customerSiteWithoutConfig,
                List<ExternalHelpdeskConfigurationDTO>
                    configsWitchAlreadyExist) ValidateCustomerSites(
                List<ExternalHelpdeskConfigurationDTO> customersWithHelpdeskConfig,
                List<CustomerSiteDTO> allCustomerSites,
                List<ExternalHelpdeskConfigurationDTO> allLoadedHelpdeskConfigs)
        {
            var customerSiteWithoutConfig =
                new List<ExternalHelpdeskConfigurationDTO>();
            var configsWitchAlreadyExist =
                new List<ExternalHelpdeskConfigurationDTO>();

            // For each entry in the first list, finds the sites with the same CustomerI3D and
            // looks up each site's ID in the third list. For example, customer 7 with sites 10 and
            // 11, where only site 10 has a configuration, yields a new default for site 11 in the
            // first returned list and the stored configuration of site 10 in the second.
            foreach (var customer in customersWithHelpdeskConfig)
            {
                var siteForCustomer =
                    allCustomerSites.Where(site => site.CustomerI3D == customer.CustomerI3D).ToList();
                foreach (var customerSite in siteForCustomer)
                {
                    if (allLoadedHelpdeskConfigs.FirstOrDefault(x =>
                            x.CustomerSiteI3D == customerSite.I3D) == null)
                        customerSiteWithoutConfig.Add(new ExternalHelpdeskConfigurationDTO
                        {
                            CustomerI3D = customerSite.CustomerI3D,
                            CustomerSiteI3D = customerSite.I3D,
                            AllowHelpdeskCreation = false,
                            TicketReleaseSystemEnabled = true,
                        });
                    else
                        configsWitchAlreadyExist.Add(allLoadedHelpdeskConfigs.FirstOrDefault(x =>
                            x.CustomerSiteI3D == customerSite.I3D));
                }
            }

            return (customerSiteWithoutConfig, configsWitchAlreadyExist);
        }

        /// <summary>
        /// Erstellt default configurations für User ohne Konfiguration
        /// </summary>
        /// <param name="customerWithoutConfig">Customer welche keine Konfiguration haben</param>
        /// <returns>Liste aller Customer welche eine neu erstellte Konfiguration benötigen</returns>
        private List<ExternalHelpdeskConfigurationDTO> CreateConfigsForCustomers(
                List<CustomerPreviewDTO> customerWithoutConfig) =>
                customerWithoutConfig.Select(customer => new ExternalHelpdeskConfigurationDTO
                {
                    CustomerI3D = customer.I3D,
                    AllowHelpdeskCreation = false,
                    TicketReleaseSystemEnabled = true,
                })
                .ToList();

        /// <summary>
        /// Speichert die Konfiguration von der Infrastrukturstandorten
        /// </summary>
        /// <param name="newCustomerSiteConfigurations">Die neuen konfigurationen</param>
        /// <returns>Die neuen gespeicherten konfigurationen mit id bzw. Fehler</returns>
        private async Task<Result<List<ExternalHelpdeskConfigurationDTO>>> SaveCustomerSiteSettings(
                List<ExternalHelpdeskConfigurationDTO> newCustomerSiteConfigurations)
        {
            // Used for both site-level and customer-level defaults. On success the service result
            // is returned unchanged, and its Data is what callers append to the displayed
            // configurations.
            var resultSaveOrUpdate =
                    await _externalHelpdeskConfigurationService.SaveOrUpdateExternalHelpdeskConfiguration(
                            newCustomerSiteConfigurations);
            if (resultSaveOrUpdate.IsError)
            {
                _messageManager.ShowError(
                        LocalizedStrings.AgentConfigurationViewModel_SaveCustomerSiteSettings_FehlerBeimSpeichernDerKonfigurationen,
                        LocalizedStrings.DocuBoardWpf, MessageBoxButton.OK, MessageBoxImage.Error);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format(
                        LocalizedStrings.AgentConfigurationViewModel_SaveCustomerSiteSettings_FehlerBeimSpeichernDerKonfigurationen01,
                        Environment.NewLine + resultSaveOrUpdate.Exception.Message));
                return Result<List<ExternalHelpdeskConfigurationDTO>>.FromResult(resultSaveOrUpdate);
            }

            return resultSaveOrUpdate;
        }

        /// <summary>
        ///     Lädt alle Kunden mit RmmAgent-Zugang aus der Datenbank
        /// </summary>
        /// <returns>Result mit Daten bzw. Errer</returns>
        private async Task<Result<List<CustomerPreviewDTO>>> LoadCustomersWithRmmAgent()
        {
            // Errors are handled by catching exceptions, not by checking IsError. Any exception
            // from the service call or from reading its Data is turned into an error result after
            // a message and a log entry.
            try
            {
                var resultCustomers =
                        await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);

                return Result<List<CustomerPreviewDTO>>.AsSuccess(resultCustomers.Data
                                                                                 .ToList());
            }
            catch (Exception ex)
            {
                _messageManager.ShowError(
                        LocalizedStrings.AgentConfigurationViewModel_LoadCustomersWithRmmAgent_FehlerBeimLadenDerKunden,
                        LocalizedStrings.DocuBoardWpf, MessageBoxButton.OK, MessageBoxImage.Error);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format(
                        LocalizedStrings.AgentConfigurationViewModel_LoadCustomersWithRmmAgent_FehlerBeimLadenDerKunden01,
                        Environment.NewLine,
                        ex.Message));
                return Result<List<CustomerPreviewDTO>>.AsError(ex.Message);
            }
        }

        /// <summary>
        /// Löscht nicht mehr verwendete Konfigurationen
        /// </summary>
        /// <param name="allCustomers">Alle Kunden mit daten der verknüpften Konfigurationen</param>
        private async Task DeleteObsoleteCustomerConfigs(List<CustomerPreviewDTO> allCustomers)
        {
            // Customers with Status 0 are the ones whose configurations get deleted, and
            // LoadConfigurationData then removes them from _allCustomers.
            var obsoleteCustomers =
                allCustomers.Where(customer => customer.Status == 0).ToList();

            foreach (var customer in obsoleteCustomers)
            {
                // Deletes by CustomerI3D alone, so the customer-level configuration and every site
                // configuration of that customer match the filter.
                var resultDeleteObsolete =
                        await _externalHelpdeskConfigurationService.DeleteExternalHelpdeskConfigurationByFilter(
                                new ExternalHelpdeskConfigurationFilter
                                {
                                    CustomerI3D = customer.I3D,
                                });
                // Each failure is shown and logged on its own, and the loop moves on to the next
                // customer.
                if (resultDeleteObsolete.IsError)
                {
                    _messageManager.ShowError(string.Format(
                            LocalizedStrings.AgentConfigurationViewModel_DeleteObsoleteCustomerConfigs_DieKonfigurationDesNichtMehrVorhandenenKundenKonnteNichtGelöschtWerden01,
                            Environment.NewLine, resultDeleteObsolete.Message),
                            LocalizedStrings.DocuBoardWpf, MessageBoxButton.OK, MessageBoxImage.Error);
                    DocuBoardLogging.DocuBoardUiLogger.Error(string.Format(
                            LocalizedStrings.AgentConfigurationViewModel_DeleteObsoleteCustomerConfigs_AgentConfigurationViewModelDeleteObsoleteCustomerConfigs0DieKonfigurationFür2KonnteNichtGelöschtWerden01,
                            Environment.NewLine, resultDeleteObsolete.Message, customer.I3D));
                }
            }
        }

        /// <summary>
        /// Lädt alle Konfigurationsdaten
        /// </summary>
        /// <returns>Alle Konfigurationen </returns>
        private async Task<Result<List<ExternalHelpdeskConfigurationDTO>>> LoadHelpdeskConfigurations()
        {
            // No property is set on the filter, so no criterion narrows which configurations are
            // returned. The list holds both customer-level and site-level entries.
            var resultLoadExternalSiteConfigurations =
                    await _externalHelpdeskConfigurationService
                            .GetExternalHelpdeskConfigurationByFilter(new ExternalHelpdeskConfigurationFilter());

            if (resultLoadExternalSiteConfigurations.IsError)
            {
                _messageManager.ShowError(
                        LocalizedStrings.AgentConfigurationViewModel_LoadHelpdeskConfigurations_FehlerBeimLadenDerExternalHelpdeskConfigurations,
                        LocalizedStrings.DocuBoardWpf, MessageBoxButton.OK, MessageBoxImage.Error);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format(
                        LocalizedStrings.AgentConfigurationViewModel_LoadHelpdeskConfigurations_FehlerBeimLadenDerExternalHelpdeskConfigurations01,
                        Environment.NewLine,
                        resultLoadExternalSiteConfigurations.Exception.Message));
                return Result<List<ExternalHelpdeskConfigurationDTO>>.AsError(resultLoadExternalSiteConfigurations.Message);
            }

            return Result<List<ExternalHelpdeskConfigurationDTO>>.AsSuccess(resultLoadExternalSiteConfigurations.Data);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Saves every row's DTO, changed or not, in one call. With no rows, including when loading
        /// stopped early and the list is still null, it reports success without calling the
        /// service.
        /// </summary>
        public override async Task<Result> AcceptChanges()
        {
            var helpDeskConfigurations = new List<ExternalHelpdeskConfigurationDTO>();

            if (ExternalHelpdeskContainers == null || ExternalHelpdeskContainers.Count == 0)
                return Result.AsSuccess();


            // Each row carries the configuration DTO that the grid edits, so collecting them is
            // enough to persist the edits.
            foreach (var agentConfigurationDto in ExternalHelpdeskContainers)
            {
                helpDeskConfigurations.Add(
                        agentConfigurationDto.ExternalHelpdeskDto);
            }

            var resultSaveOrUpdate = await _externalHelpdeskConfigurationService
                                                 .SaveOrUpdateExternalHelpdeskConfiguration(helpDeskConfigurations);

            return resultSaveOrUpdate;
        }

        private async Task LoadConfigurationData()
        {
            // Each load returns early on error. The message has already been shown by the called
            // method, and ExternalHelpdeskContainers then stays null.
            var customersWithRmmAgent =
                    await LoadCustomersWithRmmAgent();
            if (customersWithRmmAgent.IsError)
                return;
            _allCustomers = customersWithRmmAgent.Data;

            var resultAllLoadedHelpdeskConfigs =
                            await LoadHelpdeskConfigurations();
            if (resultAllLoadedHelpdeskConfigs.IsError)
                return;

            // Must run before RemoveWhere, because it needs the Status 0 customers that
            // RemoveWhere drops.
            await DeleteObsoleteCustomerConfigs(_allCustomers);
            _allCustomers.RemoveWhere(customer => customer.Status == 0);

            // Sites are loaded after the filtering, so the filter only holds customers that are
            // kept.
            var resultAllCustomerSites = await LoadCustomerSites();
            if (resultAllCustomerSites.IsError)
                return;

            var customersWithHelpdeskConfig = new List<ExternalHelpdeskConfigurationDTO>();
            var customerWithoutConfig = new List<CustomerPreviewDTO>();

            // Splits the remaining customers by whether a customer-level configuration, one with a
            // null CustomerSiteI3D, exists for them. Configurations of removed customers are still
            // in the loaded data, but no customer here matches them.
            foreach (var customer in _allCustomers)
            {
                var settings = resultAllLoadedHelpdeskConfigs.Data.FirstOrDefault(x =>
                    x.CustomerI3D == customer.I3D && x.CustomerSiteI3D == null);

                if (settings != null)
                {
                    customersWithHelpdeskConfig.Add(settings);
                }
                else
                {
                    customerWithoutConfig.Add(customer);
                }
            }

            // For customers that already have a configuration, separates their sites into new
            // defaults and stored site configurations.
            var (customerSiteWithoutConfig, configsWitchAlreadyExist) = ValidateCustomerSites(
                                                                                               customersWithHelpdeskConfig,
                                                                                               resultAllCustomerSites
                                                                                                       .Data,
                                                                                               resultAllLoadedHelpdeskConfigs
                                                                                                       .Data);
            // From here the list mixes customer-level and site-level configurations, and the row
            // building below tells them apart by CustomerSiteI3D.
            customersWithHelpdeskConfig.AddRange(configsWitchAlreadyExist);

            // Stores defaults for sites of already configured customers, adding the saved results
            // so the displayed entries carry the service's returned data.
            if (customerSiteWithoutConfig.Count > 0)
            {
                var resultToAddSettings = await SaveCustomerSiteSettings(customerSiteWithoutConfig);
                if (resultToAddSettings.IsError)
                    return;

                customersWithHelpdeskConfig.AddRange(resultToAddSettings.Data);
            }

            // Customers without any configuration first get and save a customer-level default.
            // Their sites cannot have been checked above, because ValidateCustomerSites only walks
            // customers that already have a configuration.
            if (customerWithoutConfig.Count > 0)
            {
                var resultConfigCreation =
                    await SaveCustomerSiteSettings(CreateConfigsForCustomers(customerWithoutConfig));
                if (resultConfigCreation.IsError)
                    return;

                customersWithHelpdeskConfig.AddRange(resultConfigCreation.Data);

                (customerSiteWithoutConfig, configsWitchAlreadyExist) = ValidateCustomerSites(
                         customersWithHelpdeskConfig,
                         resultAllCustomerSites
                                 .Data,
                         customersWithHelpdeskConfig);
                if (customerSiteWithoutConfig.Count > 0)
                {
                    var resultOFCustomerSitesToAdd =
                        await SaveCustomerSiteSettings(customerSiteWithoutConfig);
                    if (resultOFCustomerSitesToAdd.IsError)
                        return;

                    customersWithHelpdeskConfig.AddRange(resultOFCustomerSitesToAdd.Data);
                }
            }

            // Receives the configurations loaded at the start and the sites loaded after
            // filtering, so stale site configurations are removed only after all saves succeeded.
            await DeleteDeletedCustomerSiteConfigs(resultAllLoadedHelpdeskConfigs.Data, resultAllCustomerSites.Data);

            // Row IDs come from this counter. Customer rows get 0 to n-1 and site rows continue
            // from n. For example, two customer rows take IDs 0 and 1, and three sites then take
            // 2, 3 and 4.
            var id = 0;

            var models = new BindableCollection<ExternalHelpdeskDisplayContainer>();

            // Customer rows have no parent. The ToList call evaluates the lazy Select, and with it
            // every id++, before anything is added.
            models.AddRange(customersWithHelpdeskConfig.Where(x => x.CustomerSiteI3D == null).Select(x => new ExternalHelpdeskDisplayContainer(
                id++,
                null,
                x,
                _allCustomers.FirstOrDefault(y => y.I3D == x.CustomerI3D),
                _allCustomers.FirstOrDefault(z => z.I3D == x.CustomerI3D)?.Name)).ToList());

            // Each site row's parent is the ID of the customer row with the same customer I3D.
            // This only works because the customer rows were added first, and ToList materialises
            // all site rows before they are added to models.
            models.AddRange(resultAllCustomerSites.Data.EmptyIfNull().Select(x => new ExternalHelpdeskDisplayContainer(
                id++,
                models.FirstOrDefault(y =>
                    y.CustomerDTO.I3D == x.CustomerI3D &&
                    !y.ParentID.HasValue)?.ID,
                customersWithHelpdeskConfig.FirstOrDefault(z =>
                    z.CustomerSiteI3D == x.I3D),
                _allCustomers.FirstOrDefault(y =>
                    y.I3D == x.CustomerI3D), x.Name)).ToList());

            // Assigning a new collection through the setter raises the property change that
            // refreshes the grid.
            ExternalHelpdeskContainers = new BindableCollection<ExternalHelpdeskDisplayContainer>(models);
        }

        private async Task DeleteDeletedCustomerSiteConfigs(
                List<ExternalHelpdeskConfigurationDTO> allLoadedHelpdeskConfigs,
                List<CustomerSiteDTO> allCustomerSites)
        {
            var deleteSitesErrors = new List<string>();

            // Only site-level configurations are checked, because customer-level ones have no site
            // to go missing.
            var configsOfCustomerSites = allLoadedHelpdeskConfigs.Where(x => x.CustomerSiteI3D != null).ToList();

            foreach (var config in configsOfCustomerSites)
            {
                // A configuration counts as stale when no loaded site has its CustomerSiteI3D.
                // Deletion uses both the site and the customer I3D.
                if (!allCustomerSites.Any(x => x.I3D == config.CustomerSiteI3D))
                {
                    var resultToDeleteCustomerSite =
                        await _externalHelpdeskConfigurationService.DeleteExternalHelpdeskConfigurationByFilter(
                            new ExternalHelpdeskConfigurationFilter
                            {
                                CustomerSiteI3D = config.CustomerSiteI3D,
                                CustomerI3D = config.CustomerI3D,
                            });

                    // Failures are collected instead of shown one by one, so the user sees a
                    // single message after all deletions have been tried.
                    if (resultToDeleteCustomerSite.IsError)
                        deleteSitesErrors.Add(resultToDeleteCustomerSite.Message);
                }
            }

            if (deleteSitesErrors.Count > 0)
            {
                var sbErrors = new StringBuilder();

                foreach (var error in deleteSitesErrors)
                {
                    sbErrors.Append($"{error}{Environment.NewLine}");
                }

                // All collected messages, one per line, are inserted into the same localized text
                // for the message box and for the log.
                _messageManager.ShowError(string.Format(
                                                        LocalizedStrings
                                                                .AgentConfigurationViewModel_DeleteDeletedCustomerSiteConfigs_FehlerBeimLöschenDerNichtMehrVorhandenenInfrastrukturstandorten01,
                                                        Environment.NewLine, sbErrors),
                                          LocalizedStrings.DocuBoardWpf,
                                          MessageBoxButton.OK, MessageBoxImage.Error);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format(
                                                                       LocalizedStrings
                                                                               .AgentConfigurationViewModel_DeleteDeletedCustomerSiteConfigs_FehlerBeimLöschenDerNichtMehrVorhandenenInfrastrukturstandorten01,
                                                                       Environment.NewLine,
                                                                       sbErrors));
            }
        }

        /// <summary>
        /// IsLoading is cleared even when loading stopped early, so the page leaves its loading
        /// state either way.
        /// </summary>
        public override async Task Initialize()
        {
            await LoadConfigurationData();

            IsLoading = false;

            await base.Initialize();
        }

        /// <summary>
        /// Returns the page's tags as five localized strings.
        /// </summary>
        protected override string[] GetTags() =>
                new string[]
                {
                        LocalizedStrings.FirstSelectionGroup_FirstSelectionGroup_Ersteinrichtung,
                        LocalizedStrings
                                .FirstSelectionViewModel_GetTags_Ersteinrichtung,
                        LocalizedStrings.Setup_Ersteinrichtung,
                        LocalizedStrings
                                .FirstSelectionGroup_FirstSelectionGroup_Einrichtung,
                        LocalizedStrings.FirstSelectionViewModel_GetTags_Einrichtung
                };

        #endregion
    }
}
