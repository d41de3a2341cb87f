/*
 * Conductor view model for the configuration screen. The constructor creates the policy
 * application and policy settings child view models once. Initialize keeps the customer and site
 * lists and passes this instance to the settings child. WaitContent and IsLoading give a busy
 * indicator its text and visibility.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.BitlockerDashboard.BitlockerConfiguration.ContentViews.PolicyApplication;
using DocuBoard.WPF.Views.BitlockerDashboard.BitlockerConfiguration.ContentViews.PolicySettings;

namespace DocuBoard.WPF.Views.BitlockerDashboard.BitlockerConfiguration
{
    public class BitlockerDashboardConfigurationViewModel : Conductor<object>
    {
        private IList<CustomerPreviewDTO> _customers;
        private List<CustomerSiteDTO> _customerSites;
        private PolicyApplicationViewModel _policyApplicationViewModel;
        private PolicySettingsViewModel _policySettingsViewModel;
        private string _waitContent;
        private bool _isLoading;

        public BitlockerDashboardConfigurationViewModel()
        {
            PolicyApplicationViewModel = new PolicyApplicationViewModel();
            PolicySettingsViewModel = new PolicySettingsViewModel();

            DisplayName = LocalizedStrings
                .BitlockerDashboardConfigurationViewModel_BitlockerDashboardConfigurationViewModel_BitlockerKonfiguration;
            
            // Starts with the loader animation as wait content and with no loading shown.
            WaitContent = ResourceLinks.LoaderAnimationGif;
            IsLoading = false;
            InitiateCommands();
        }
        
        public PolicyApplicationViewModel PolicyApplicationViewModel
        {
            get => _policyApplicationViewModel;
            set => Set(ref _policyApplicationViewModel, value);
        }

        public PolicySettingsViewModel PolicySettingsViewModel
        {
            get => _policySettingsViewModel;
            set => Set(ref _policySettingsViewModel, value);
        }

        public string WaitContent
        {
            get => _waitContent;
            set => Set(ref _waitContent, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public ICommand ReloadDataCommand { get; set; }

        /// <summary>
        /// Keeps the given list references as they are, without copying, and stores them before the
        /// settings child is initialized with this instance.
        /// </summary>
        public void Initialize(IList<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites)
        {
            _customers = customers;
            _customerSites = customerSites;
            
            PolicySettingsViewModel.Initialize(this);
        }

        private void InitiateCommands()
        {
        }

        /// <summary>
        /// Sets the wait text, raises IsLoading, clears the settings child's IsLoaded flag and
        /// lowers IsLoading again in one synchronous pass, with no awaited work between the two
        /// IsLoading changes.
        /// </summary>
        private void ReloadData()
        {
            WaitContent = LocalizedStrings.AktualisiereDaten;
            IsLoading = true;
            
            PolicySettingsViewModel.IsLoaded = false;

            IsLoading = false;
        }
    }
}
