/*
 * Lists installation tokens as editable expiry rows and returns the rows the user changed.
 * Initialize loads the customer sites before the tokens, because each row looks up its site name
 * in the loaded list. Toggling ShowExpiredTokens reloads the rows without awaiting. A version
 * counter lets only the latest load fill InstallTokens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Login;
using DocuBoard.WPF.Setup;
using Microsoft.VisualStudio.Threading;
using GarteRex.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.UpdateTokenLifetime
{
    public class UpdateTokenLifetimeViewModel: Screen
    {
        private readonly ILoginTokenService _loginTokenService;
        private readonly ICustomerSiteService _customerSiteService;

        private ObservableCollection<UpdateTokenLifetimeModel> _installTokens;
        private ObservableCollection<InstallationTokenInfoDTO> _installTokensList;
        private bool _showExpiredTokens;
        private List<CustomerSiteDTO> _sites;
        /// <summary>
        /// LoadTokens increments this value on each call; a load whose number is no longer current
        /// after its await discards its result.
        /// </summary>
        private int _loadVersion;

        public UpdateTokenLifetimeViewModel(ILoginTokenService loginTokenService, ICustomerSiteService customerSiteService, IAuthenticationHandler authenticationHandler)
        {
            _loginTokenService = loginTokenService;
            _customerSiteService = customerSiteService;
            AuthenticationHandler = authenticationHandler.SetRequiredLicenses(ApplicationKind.BrimevanMonitoring, ApplicationKind.BrimevanPro);
            _sites = new List<CustomerSiteDTO>();
            InstallTokens = new ObservableCollection<UpdateTokenLifetimeModel>();
        }

        public ObservableCollection<UpdateTokenLifetimeModel> InstallTokens
        {
            get { return _installTokens; }
            set { Set(ref _installTokens, value); }
        }

        public ObservableCollection<InstallationTokenInfoDTO> InstallTokensList
        {
            get { return _installTokensList; }
            set { Set(ref _installTokensList, value); }
        }

        public bool ShowExpiredTokens
        {
            get
            {
                return _showExpiredTokens;
            }
            set
            {
                Set(ref _showExpiredTokens, value);
                // Reloading rebuilds the rows, so expiry edits not yet saved are dropped and
                // GetDtos no longer returns them.
                OnShowExpiredTokensChanged();
            }
        }

        public UpdateTokenLifetimeModel SelectedItem { get; set; }

        public IAuthenticationHandler AuthenticationHandler { get; }

        private void OnShowExpiredTokensChanged()
        {
            LoadTokens().Forget();
        }

        public async Task<UpdateTokenLifetimeViewModel> Initialize()
        {
            await LoadCustomerSites();
            await LoadTokens();
            return this;
        }

        private async Task LoadCustomerSites()
        {
            _sites = (await _customerSiteService.GetCustomerSites(new CustomerSiteFilter())).Data;
        }

        private async Task LoadTokens()
        {
            var version = ++_loadVersion;
            // The rows are cleared before the await, so the list stays empty while a load is
            // pending.
            InstallTokens.Clear();
            var filter = new InstallationTokenFilter();
            var result = await _loginTokenService.GetInstallationTokens(filter);
            // For example, toggling twice quickly starts loads 1 and 2; if load 1 finishes after
            // load 2 began, its 1 differs from _loadVersion 2 and it adds nothing. An error result
            // also leaves the list empty.
            if (version != _loadVersion || result.IsError) return;
            // Expired mode keeps tokens valid until a time before now, and the normal mode keeps
            // those valid until after now; a token whose ValidUntil equals now appears in neither.
            foreach (var tokens in result.Data.EmptyIfNull().Where(x => ShowExpiredTokens ? x.ValidUntil < DateTime.Now : x.ValidUntil > DateTime.Now))
            {
                InstallTokens.Add(new UpdateTokenLifetimeModel(tokens, _sites));
            }
        }
        
        public  List<InstallationTokenInfoDTO> GetDtos()
        {
            // An empty list means there is nothing to update.
            return InstallTokens.EmptyIfNull().Where(x=>x.Changed).Select(x=>x.GetDto()).ToList();
        }
    }
}
