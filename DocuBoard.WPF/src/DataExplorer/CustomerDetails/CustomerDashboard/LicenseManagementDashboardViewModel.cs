/*
 * Drives the license safe tab of a customer dashboard. It shows a license tree, loaded on first
 * activation, and a read-only detail grid for the item picked in it. The constructor subscribes to
 * the event aggregator, so LicenseTreeItemSelected messages reach HandleAsync, which builds a
 * fresh detail grid for each selection. Initialize must set the customer id before the first
 * activation, because Load passes it to the tree.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DocuBoard.WPF.Views.CustomDeviceGrid;
using DocuBoard.WPF.Views.LicenseManagement;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public sealed class LicenseManagementDashboardViewModel : Screen, IHandle<LicenseTreeItemSelected>
    {
        private readonly IAppSettingsService _appSettingsService;
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private CustomDeviceGridViewModel _accessDetails;
        private LicenseTreeViewModel _accessTree;
        private Visibility _contentVisibility;
        private int _customerI3D;
        private bool _isLoaded;
        private bool _isLoading;

        public LicenseManagementDashboardViewModel(
            IEventAggregator eventAggregator,
            IAppSettingsService appSettingsService,
            IWindowManager windowManager,
            IMessageManager messageManager)
        {
            _appSettingsService = appSettingsService;
            _windowManager = windowManager;
            _messageManager = messageManager;
            // With this subscription, handlers run on the thread that publishes the message.
            eventAggregator.SubscribeOnPublishedThread(this);
            DisplayName = LocalizedStrings.LicenseManagementDashboardView_Lizenzsafe;
        }

        public LicenseTreeViewModel AccessTree
        {
            get => _accessTree;
            set => Set(ref _accessTree, value);
        }

        public CustomDeviceGridViewModel AccessDetails
        {
            get => _accessDetails;
            set => Set(ref _accessDetails, value);
        }

        public Visibility ContentVisibility
        {
            get => _contentVisibility;
            set => Set(ref _contentVisibility, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        protected override async Task OnActivateAsync(CancellationToken token)
        {
            // _isLoaded is set before awaiting, so a reactivation during loading does not start a
            // second load; it is never reset, so the tree is loaded at most once.
            if (!_isLoaded)
            {
                _isLoaded = true;
                await Load();
            }

            await base.OnActivateAsync(token);
        }

        public void Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;
        }

        private async Task Load()
        {
            IsLoading = true;
            // Each load resolves a new tree view model and assigns AccessTree before awaiting its
            // initialization.
            AccessTree = IoC.Get<LicenseTreeViewModel>();
            var result = await AccessTree.Initialize(_customerI3D);
            // An error result is only reported; IsLoading is cleared below in both cases.
            if (result.IsError)
            {
                _messageManager.ShowError(result.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            IsLoading = false;
        }
        public async Task HandleAsync(LicenseTreeItemSelected message, CancellationToken token)
        {
            // A new grid view model replaces the previous one on every selection; IsReadOnly is
            // set only after LoadProperties completes.
            AccessDetails = IoC.Get<CustomDeviceGridViewModel>();
            await AccessDetails.LoadProperties(message.CustomItem);
            AccessDetails.IsReadOnly = true;
        }
    }
}
