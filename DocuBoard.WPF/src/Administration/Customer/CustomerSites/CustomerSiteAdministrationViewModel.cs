/*
 * Manages the sites that belong to one customer: loading them, adding sites through a dialog,
 * soft-deleting them and saving the whole list back. Initialize must be awaited first, because it
 * stores the customer id and loads the sites; the Add command stays disabled while that id is
 * still zero. Adding opens a separate dialog whose callback appends the new site to the local
 * list, so it is persisted only when SaveSites runs. Deleting marks the selected site as deleted
 * and saves only that site at once, removing it from the list after the service reports success.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Administration.Customer.CustomerSites
{
    public class CustomerSiteAdministrationViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IWindowManager _windowManager;
        private CustomerSite _selectedSite;
        private ObservableCollection<CustomerSite> _sites;
        /// <summary>
        /// Zero until Initialize runs; CanAdd treats zero as meaning that no customer is set.
        /// </summary>
        private int _customerI3D;

        public CustomerSiteAdministrationViewModel(IMessageManager messageManager,
            ICustomerSiteService customerSiteService,
            IWindowManager windowManager)
        {
            _messageManager = messageManager;
            _customerSiteService = customerSiteService;
            _windowManager = windowManager;

            InitCommands();
        }

        public ICommand AddCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }

        public ObservableCollection<CustomerSite> Sites
        {
            get => _sites;
            set => Set(ref _sites, value);
        }

        public CustomerSite SelectedSite
        {
            get => _selectedSite;
            set => Set(ref _selectedSite, value);
        }

        private void InitCommands()
        {
            AddCommand = new DelegateCommand(Add, CanAdd);
            DeleteCommand = new AsyncCommand(Delete, CanDelete);
        }

        private void Add()
        {
            // The callback appends the returned site and selects it, so the new entry becomes
            // current without a reload.
            var vm = IoC.Get<AddCustomerSiteViewModel>()
                .Initialize(_customerI3D, site =>
                {
                    Sites.Add(site);
                    SelectedSite = site;
                });

            var settings = WindowSettings.WithSize(400, 247, minWidth: 400, minHeight: 247);
            _windowManager.ShowDialogAsync(vm, settings: settings);
        }

        private bool CanAdd() =>
            _customerI3D != default;

        private async Task Delete()
        {
            MessageBoxResult result = _messageManager.Show(string.Format(LocalizedStrings.CustomerSiteAdministrationViewModel_Delete_WollenSieDenStandort0WirklichLöschen, SelectedSite.Name), LocalizedStrings.StandortLöschen,
                MessageBoxButton.YesNo, MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
                return;

            // The flag is set before saving so the service receives the site marked as deleted; if
            // the save fails, the flag stays set on the local object.
            SelectedSite.IsDeleted = true;

            var updatedResult = await _customerSiteService.SaveOrUpdateCustomerSites(SelectedSite.ToDto().ObjectToList());
            if (updatedResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimDeaktivierenDesStandortsIstFolgenderFehlerAufgetreten01, Environment.NewLine, updatedResult.Message),
                    LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Removal happens only after a successful save. Selection then moves to the first
            // remaining site, or to null when the list is empty, which turns CanDelete false.
            Sites.Remove(SelectedSite);
            SelectedSite = Sites.FirstOrDefault();
        }

        private bool CanDelete() =>
            SelectedSite != null;

        /// <summary>
        /// Returns the same instance after loading, so callers can await setup and use the result
        /// in one expression.
        /// </summary>
        public async Task<CustomerSiteAdministrationViewModel> Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;

            await LoadSites();

            // Erstes Element selektieren
            SelectedSite = Sites.FirstOrDefault();

            return this;
        }

        private async Task LoadSites()
        {
            var result = await _customerSiteService.GetCustomerSites(new()
            {
                CustomerI3Ds = _customerI3D.ObjectToList()
            });
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message),
                    LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                
                // On a load error the list is replaced with an empty one, so Sites is not left
                // null and CanDelete sees no selection.
                Sites = new ObservableCollection<CustomerSite>();
                return;
            }

            // Wraps each returned DTO in a CustomerSite, replacing the whole collection rather
            // than editing it in place.
            Sites = new ObservableCollection<CustomerSite>(result.Data.Select(site => new CustomerSite(site)));
        }

        public async Task SaveSites()
        {
            // Sends every site in the list as DTOs in one call, including sites added locally
            // since loading.
            var result = await _customerSiteService.SaveOrUpdateCustomerSites(Sites.Select(x =>
                x.ToDto()).ToList());

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimSpeichernDerStandorteIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message),
                    LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                
                return;
            }

            // The service's returned data replaces the local list, so the sites show the saved
            // state and the selection resets to the first site.
            Sites = new ObservableCollection<CustomerSite>(result.Data.Select(x => new CustomerSite(x)));
            SelectedSite = Sites.FirstOrDefault();
        }
    }
}
