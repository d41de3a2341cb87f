/*
 * Drives the Bitdefender company overview. It pages through the GravityZone network inventory for
 * companies, loads the stored customers through the service, and deletes stored records whose
 * company no longer appears in the inventory. It then fetches license data for each company to
 * build a master list. A flag splits that list into companies with or without a stored record, and
 * the visible collection is rebuilt from it whenever the flag changes or the data reloads. The add
 * and delete commands behave differently depending on the flag, and every successful dialog or
 * deletion ends in a full reload.
 */
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Network;
using Bitdefender.Net.Contracts.Params;
using Bitdefender.Net.Contracts.Params.Companies;
using Bitdefender.Net.Contracts.Params.Network;
using Bitdefender.Net.Contracts.Results;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.Bitdefender;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.WPF.Controls;
using DocuBoard.WPF.Implementations;
using static DocuBoard.WPF.Locator;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Company;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Models;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows.Documents;
using System.Windows.Input;
using static TaldaLia.Bradefen.WebServices.GZC.Response.GzcResponse;
using AsyncCommand = DevExpress.Mvvm.AsyncCommand;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    /// <summary>
    /// Das BdCompanyViewModel ist die Übersicht im Ribbon Reiter
    /// </summary>
    public class BDCompanyViewModel : RiverViewModel, IRefreshCommandHolder
    {
        private readonly IWindowManager _windowManager;
        private readonly IBitdefenderService _bitdefender;

        /// <summary>
        /// Every non-partner company from the last inventory load, with its license data;
        /// ResolveCompanyDetails clears and refills it, and the filter only reads it.
        /// </summary>
        private List<BitdefenderCompany> _allCompanies = new List<BitdefenderCompany>();
        /// <summary>
        /// CompanyIds of the stored customers; the filter tests inventory ids against this list to
        /// decide whether a company counts as matched or unmatched.
        /// </summary>
        private List<string> _matchedCustomerIds = new List<string>();

        /// <summary>
        /// Bound list shown in the view; it is always filled as a filtered subset of _allCompanies
        /// and is otherwise only cleared by RefreshData.
        /// </summary>
        public ObservableCollection<BitdefenderCompany> CompaniesCollection { get; set; } = new ObservableCollection<BitdefenderCompany>();
        public ICommand RefreshDataCommand { get; set; }

        public ICommand AddCustomerCommand { get; set; }

        public ICommand DeleteCustomerCommand { get; set; }
        public BitdefenderCompany SelectedCompany { get => _selectedCompany; set => Set(ref _selectedCompany, value); }
        public bool HasCompanyCommand { get; set; }
        /// <summary>
        /// The getter re-reads IsValidApiConfig from the service on every access and stores it, so
        /// a value assigned through the setter lasts only until the next read.
        /// </summary>
        public bool CanReloadDataView { 
            get
            {
                Set(ref _canReloadDataView, _bitdefender.IsValidApiConfig);

                return _canReloadDataView;
            }
            set
            {
                Set(ref _canReloadDataView, value);
            } 
        }

        private BitdefenderCompany _selectedCompany;
        private bool _canReloadDataView;

        public BDCompanyViewModel(IMessageManager messageManager, IWindowManager windowManager, IBitdefenderService bitdefender) :
            base(messageManager)
        {
            this._windowManager = windowManager;
            this._bitdefender = bitdefender;

            // Lets a later API validation update CanReloadDataView through OnAPIValidated.
            _bitdefender.APIValidated += OnAPIValidated;
        }

        private void OnAPIValidated(object? sender, EventArgs e)
        {
            CanReloadDataView = true;
        }

        public override void InitCommands()
        {
            base.InitCommands();

            AddCustomerCommand = new AsyncCommand(OpenCustomerCompanyCreation);
            DeleteCustomerCommand = new AsyncCommand(DeleteSelectedCustomer);


            HasCompanyCommand = true;

            // The backing field already starts false, so the setter's change check fails and no
            // filtering runs here.
            ShowOnlyUnmatchedCustomers = false;
            RefreshDataCommand = new AsyncCommand(RefreshData);
        }

        /// <summary>
        /// Deletes the selected company after a Yes/No confirmation by passing its Id to
        /// DeleteLicensedCustomer; on success everything is reloaded, otherwise an error is shown
        /// and the list stays as it is.
        /// </summary>
        private async Task DeleteSelectedCustomer()
        {
            // Deletion is refused while the unmatched view is active, so it only runs on companies
            // that have a stored customer record.
            if (_showOnlyUnmatchedCustomers)
            {
                MessageManager.ShowError(LocalizedStrings.Error_with_notification, LocalizedStrings.Error, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            var dialogResult = MessageManager.Show(LocalizedStrings.MSG_Customer_really_delete, LocalizedStrings.Question_to_User, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.None);

            if (dialogResult == System.Windows.MessageBoxResult.Yes)
            {
                var deleted = await _bitdefender.DeleteLicensedCustomer(new CompanyRefParams() { CompanyId = SelectedCompany.Id });

                if (deleted)
                    await RefreshData();
                else
                    MessageManager.ShowError($"Der Bitdefender Kunde konnte nicht gelöscht werden", LocalizedStrings.Error, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Rebuilds _allCompanies and _matchedCustomerIds from scratch; a page error stops it early
        /// and leaves both lists, and the view RefreshData already cleared, unchanged.
        /// </summary>
        private async Task ResolveCompanyDetails()
        {
            // Requests companies at every depth of the inventory tree, starting at page 1; Page is
            // incremented on this same object for each further request.
            var networkParams = new GetNetworkInventoryItemsParams
            {
                Filters = new NetworkInventoryFilters
                {
                    Type = new TypeFilters { Companies = true },
                    Depth = new DepthFilters { AllItemsRecursively = true }
                },
                Page = 1
            };

            var allItems = new List<NetworkInventoryItem>();
            int pageCount;

            // The loop runs at least once; with PagesCount 3 it requests pages 1, 2 and 3 and
            // stops when Page becomes 4, while PagesCount 0 still yields the single first request.
            do
            {
                var result = await _bitdefender.Network.GetNetworkInventoryItems(networkParams);

                if (result?.Error != null)
                {
                    // A failure on the first page reports the bare error message, while later
                    // pages use a format that includes the number of the page that failed.
                    MessageManager.Show(
                                        networkParams.Page == 1
                                            ? LocalizedStrings.Error + result.Error.Message
                                            : string.Format(LocalizedStrings.Network_error_while_loading_Error_inventary_items, networkParams.Page, result.Error.Message), LocalizedStrings.Error, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
                    return;
                }

                allItems.AddRange(result.Result.Items);

                pageCount = result.Result.PagesCount;
                networkParams.Page++;

            } while (networkParams.Page <= pageCount);

            var loadedBitdefenderCustomers = await _bitdefender
                .GetCustomers();

            // Drops partner-type entries, judged by the first case of each item's details, so
            // partners are never listed.
            var filteredItems = allItems
                .Where(i => i.Details.AsT0.Type != BitdefenderCompanyType.Partner)
                .ToList();

            var gravityZoneCompanyIds = filteredItems.Select(i => i.Id);

            // Special case where the inventory has no companies but stored customers exist. Yes
            // deletes every stored customer, since none can match, and returns before the lists
            // are rebuilt; No keeps the records and continues with an empty company list.
            // Otherwise, stored customers missing from the inventory are pruned without asking:
            // stored A, B and C against inventory A and C removes B.
            if (!filteredItems.Any() && loadedBitdefenderCustomers.Any())
            {
                var dialogResult = MessageManager.Show(LocalizedStrings.Bitdefender_Alle_Kunden_aus_DB_loeschen_wenn_kein_Kunde_in_GravityZone,
                                    LocalizedStrings.Question, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.None);

                if (dialogResult == System.Windows.MessageBoxResult.Yes)
                {
                    await DeleteCustomersNotInGravityZone(gravityZoneCompanyIds,loadedBitdefenderCustomers);
                    return;
                }
            }
            else
            {
                await DeleteCustomersNotInGravityZone(gravityZoneCompanyIds, loadedBitdefenderCustomers);
            }

            // 3. Lokale ID-Liste updaten
            _matchedCustomerIds = loadedBitdefenderCustomers.Select(b => b.CompanyId).ToList();

            // 4. Datasource (footprint) füllen
            _allCompanies.Clear();

            // License info is fetched one company at a time, with a 55 ms pause after each call,
            // so load time grows with the number of companies.
            foreach (var item in filteredItems)
            {
                string netWorkInventoryItemId = item.Id;

                var compInfo = item.Details.AsT0;

                var licenseInfoRes = await _bitdefender.Licensing.GetLicenseInfo(item.Id, true);
                await Task.Delay(55);

                var licenseInfo = licenseInfoRes.Result;

                // Name, type, payment plan and license key come from the inventory details;
                // product, expiry and reserved slots come from the separate license call. Any
                // subscription type other than Trial is shown as commercial.
                var host = new BitdefenderCompany
                {
                    Id = netWorkInventoryItemId,
                    Name = item.Name,
                    Type = compInfo.Type,
                    PaymentPlan = compInfo.LicenseInfo.SubscriptionType == SubscriptionType.Trial? LocalizedStrings.Trial: LocalizedStrings.Commercial,
                    ProductName = licenseInfo.AssignedProductType,
                    LicenseKey = compInfo.LicenseInfo.LicenseKey,
                    ExpiryDate = licenseInfo.ExpiryDate,
                    ReservedSlots = licenseInfo.ReservedSlots,
                };

                _allCompanies.Add(host);
            }

            // Publishes the rebuilt list through the current view filter.
            FilterOnlyGravityZoneCustomers();
        }

        /// <summary>
        /// Rebuilds the visible collection from _allCompanies: with the flag off, only companies
        /// whose Id is in _matchedCustomerIds appear; with it on, only the rest appear. For
        /// example, companies A, B and C with stored ids A and C show A and C, or just B.
        /// </summary>
        private void FilterOnlyGravityZoneCustomers()
        {
            CompaniesCollection.Clear();

            var filteredList = ShowOnlyUnmatchedCustomers
                ? _allCompanies.Where(c => !_matchedCustomerIds.Contains(c.Id))
                : _allCompanies.Where(c => _matchedCustomerIds.Contains(c.Id));

            foreach (var item in filteredList)
            {
                CompaniesCollection.Add(item);
            }
        }

        /// <summary>
        /// Backing field for ShowOnlyUnmatchedCustomers; the commands read it directly to choose
        /// their behaviour.
        /// </summary>
        private bool _showOnlyUnmatchedCustomers = false;




        /// <summary>
        /// Deletes from the database each stored customer whose CompanyId is absent from the
        /// inventory ids, so an empty id set removes all of them. A failed deletion shows a message
        /// and the loop carries on with the next customer.
        /// </summary>
        private async Task DeleteCustomersNotInGravityZone(IEnumerable<string> gravityZoneCompanyIds, List<BitdefenderCompanyDTO> loadedBitdefenderCustomers)
        {
            // HashSet für schnelleren Lookup
            var gravityZoneIdSet = new HashSet<string>(gravityZoneCompanyIds);

            // Kunden, die im System sind, aber NICHT in GZ vorkommen
            var customersToDelete = loadedBitdefenderCustomers
                .Where(c => !gravityZoneIdSet.Contains(c.CompanyId))
                .ToList();

            if (!customersToDelete.Any())
                return;

            foreach (var customer in customersToDelete)
            {
                var deleted = await _bitdefender.DeleteBitdefenderCustomerFromDbOnly(new CompanyRefParams
                {
                    CompanyId = customer.CompanyId
                });

                if (!deleted)
                {
                    MessageManager.Show(
                        "Der Bitdefender Kunde konnte nicht aus der Datenbank gelöscht werden",
                        LocalizedStrings.Error,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.None);
                }
            }
        }


        /// <summary>
        /// Clears the view first, so it stays empty while the inventory reloads or if loading ends
        /// early.
        /// </summary>
        public async Task RefreshData()
        {
            CompaniesCollection.Clear();
            await ResolveCompanyDetails(); // hier wird alles gefüllt
        }

        protected override async Task DoInitialize()
        {
            // Loads only when the service reports a valid API configuration; otherwise the view
            // stays empty until RefreshData runs.
            if (CanReloadDataView)
            {
                await RefreshData();
                FilterOnlyGravityZoneCustomers();
            }
        }

        public bool ShowOnlyUnmatchedCustomers
        {
            get => _showOnlyUnmatchedCustomers;
            set
            {
                // Refiltering happens only on an actual change and uses the data already loaded,
                // with no new service calls.
                if (_showOnlyUnmatchedCustomers != value)
                {
                    _showOnlyUnmatchedCustomers = value;
                    NotifyOfPropertyChange(() => ShowOnlyUnmatchedCustomers);
                    FilterOnlyGravityZoneCustomers();
                }
            }
        }
        /// <summary>
        /// Nothing is persisted from this view; changes go directly through the service calls.
        /// </summary>
        protected override Task Save()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The add command depends on the view mode. With matched customers shown, it opens the
        /// creation dialog for a new customer company; with unmatched ones shown, it opens the
        /// install-link import for the selected company. A dialog closed with true triggers a
        /// confirmation and a full reload, and any exception is shown as an error.
        /// </summary>
        private async Task OpenCustomerCompanyCreation()
        {
            try
            {
                if (!_showOnlyUnmatchedCustomers)
                {
                    var viewModel = IoC.Get<BDCreateCompanyViewModel>();
                    viewModel.InitializeWith(BitdefenderCompanyType.Customer);
                    await viewModel.Initialize();

                    var settings = WindowSettings.WithSize(850, 680, minWidth: 850, minHeight: 680);
                    var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: settings);

                    if (dialogResult != null && dialogResult.Value)
                    {
                        MessageManager.Show(LocalizedStrings.Customer_created, LocalizedStrings.Information, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
                        await RefreshData();
                    }
                }
                else
                {
                    var viewModel = IoC.Get<BDImportCompanyInstallLinksViewModel>();
                    await viewModel.InitializeAsync(_selectedCompany);
                    var settings = WindowSettings.WithSize(650, 400, minWidth: 500, minHeight: 350);
                    var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: settings);

                    if (dialogResult != null && dialogResult.Value)
                    {
                        MessageManager.Show(LocalizedStrings.Install_Links_fuer_Kunde_AccountId_erfolgreich_importiert, LocalizedStrings.Information, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
                        await RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageManager.ShowError(ex.Message, LocalizedStrings.Error, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }
    }
}
