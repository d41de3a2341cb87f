/*
 * Drives the Windows update management window, which hosts three tab view models for distinct
 * updates, devices and history. Initialization first reads whether the customer has decided on a
 * policy assignment kind, then starts the tab loads without waiting for them. If no decision is
 * recorded, it warns the user and, if the right check passes, opens the patch management settings
 * window. Three commands open the exception rule, update job and policy windows, and deactivation
 * saves the device tab's filter.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MicrosoftPachmanagement;
using DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules;
using DocuBoard.WPF.Views.WinUpdates.Views.Jobs;
using DocuBoard.WPF.Views.WinUpdates.Views.Policy;
using DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview;
using DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DistinctUpdatesOverview;
using DocuBoard.WPF.Views.WinUpdates.Views.Tabs.HistoryOverview;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.WinUpdates.Views
{
    public class WindowsUpdateManagementViewModel : RiverViewModel
    {
        private readonly IWindowManager _windowManager;
        private DistinctUpdatesOverviewViewModel _distinctUpdatesOverviewViewModel;
        private UpdateDeviceOverviewViewModel _updateDeviceOverviewViewModel;
        private HistoryOverviewViewModel _historyOverviewViewModel;
        private readonly IAuthenticationHandler _authenticationHandler;
        private readonly IWindowsUpdateService _updateService;
        private bool _hasDecided;

        /// <summary>
        /// The window opens at 1500 by 806 with a minimum of 1000 by 603. The three tab view models
        /// are resolved here, one per tab, and are loaded later in DoInitialize.
        /// </summary>
        public WindowsUpdateManagementViewModel(IMessageManager messageManager,
												IAuthenticationHandler authenticationHandler,
			                                    IWindowManager windowManager,
												IWindowsUpdateService updateService)
	    : base(messageManager, LocalizedStrings.WindowsUpdateManagementViewModel_WindowsUpdateManagementViewModel_WindowsUpdateManagement, WindowSettings.WithSize(1500, 806, minWidth: 1000, minHeight: 603), false)
        {
            _windowManager = windowManager;
            _updateService = updateService;
            _authenticationHandler = authenticationHandler;

            DistinctUpdatesOverviewViewModel = IoC.Get<DistinctUpdatesOverviewViewModel>();
            UpdateDeviceOverviewViewModel = IoC.Get<UpdateDeviceOverviewViewModel>();
            HistoryOverviewViewModel = IoC.Get<HistoryOverviewViewModel>();
        }

        public override void InitCommands()
        {
            // The base setup runs first. The three commands then wrap the window-opening methods
            // below as asynchronous commands.
            base.InitCommands();

            OpenSpecialProductsCommand = new AsyncCommand(OpenExceptionRules);

            OpenWindowsUpdateJobsCommand = new AsyncCommand(OpenUpdateJobs);

            OpenPolicyCommand = new AsyncCommand(OpenPolicyManagement);
        }

        public DistinctUpdatesOverviewViewModel DistinctUpdatesOverviewViewModel
        {
            get => _distinctUpdatesOverviewViewModel;
            set => Set(ref _distinctUpdatesOverviewViewModel, value);
        }

        public UpdateDeviceOverviewViewModel UpdateDeviceOverviewViewModel
        {
            get => _updateDeviceOverviewViewModel;
            set => Set(ref _updateDeviceOverviewViewModel, value);
        }

        public HistoryOverviewViewModel HistoryOverviewViewModel
        {
            get => _historyOverviewViewModel;
            set => Set(ref _historyOverviewViewModel, value);
        }

        public ICommand OpenPolicyCommand { get; set; }

        public ICommand OpenSpecialProductsCommand { get; set; }

        public ICommand OpenWindowsUpdateJobsCommand { get; set; }
        protected override async Task DoInitialize()
        {
	        // Awaited before anything else because the flag it sets decides below whether the
	        // settings prompt appears.
	        await LoadDecisionSetting();

	        // Forget starts each tab's load without awaiting it, so the tabs load side by side and
	        // this method goes on at once; their errors are not observed here.
	        DistinctUpdatesOverviewViewModel.Initialize().Forget();

            UpdateDeviceOverviewViewModel.Initialize().Forget();

            HistoryOverviewViewModel.Initialize().Forget();

            // When the setting records a decision, no prompt is shown. A failed load leaves the
            // flag false, so the prompt follows the load error message.
            if (_hasDecided)
            {
	            return;
            }

            // Users who pass this right check get a warning and then the settings window; everyone
            // else is only told to contact their administrator.
            var result = await _authenticationHandler.HasRight(20800083);
            if (result.IsSuccess)
            {
	            MessageManager.Show(LocalizedStrings.WindowsUpdateManagementViewModel_DoInitialize_Es_sind_Systemrelevante_Einstellungen_erforderlich_, LocalizedStrings.WindowsUpdateManagementViewModel_DoInitialize_Windows_Update_Verwaltung, MessageBoxButton.OK, MessageBoxImage.Warning);
	            var settingsViewModel = IoC.Get<MicrosoftPatchManagementSettingsViewModel>();
	            await settingsViewModel.Initialize();
	            // The minimum size equals the initial size, so the settings window cannot be
	            // shrunk below its opening size of 870 by 720.
	            var settings = WindowSettings.WithSize(870,720,minWidth:870,minHeight:720);
	            await _windowManager.ShowWindowAsync(settingsViewModel, null, settings);
			}
            else
			{
	            MessageManager.Show(LocalizedStrings.WindowsUpdateManagementViewModel_DoInitialize_Es_sind_Systemrelevante_Einstellungen_erforderlich__Bitte_wenden_Sie_sich_an_Ihren_Administrator_, LocalizedStrings.WindowsUpdateManagementViewModel_DoInitialize_Windows_Update_Verwaltung, MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}

        /// <summary>
        /// Reads whether the policy assignment kind has been decided and stores it in _hasDecided.
        /// On a failed read it shows an error, logs the message and exception, and treats the
        /// decision as not made.
        /// </summary>
        private async Task LoadDecisionSetting()
        {
	        var resultGet = await _updateService.GetWinUpdatePolicyDecisionSetting();

	        if (resultGet.IsError)
	        {
		        MessageManager.ShowError(LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_LoadDecisionSetting_Es_ist_ein_Fehler_beim_Laden_der_Einstellungen_aufgetreten, LocalizedStrings.WaitingExportText, MessageBoxButton.OK, MessageBoxImage.Error);
		        DocuBoardLogging.DocuBoardUiLogger.Error(resultGet.Message, resultGet.Exception);
		        _hasDecided = false;
		        return;
	        }

	        _hasDecided = resultGet.Data.CustomerHasDecidedOnPolicyAssignmentKind;
		}

        private Task OpenExceptionRules()
        {
	        // Each Open method resolves its view model, starts Initialize without awaiting it and
	        // returns the window-showing task, so the window can appear while its data is still
	        // loading.
	        var vm = IoC.Get<ExceptionRuleManagementViewModel>();

	        vm.Initialize().Forget();

			return _windowManager.ShowRiverWindowAsync(vm);
        }

        private Task OpenUpdateJobs()
        {
            var vm = IoC.Get<WindowsUpdateJobsManagementViewModel>();

			vm.Initialize().Forget();

            return _windowManager.ShowRiverWindowAsync(vm);
        }

        private Task OpenPolicyManagement()
        {
            var vm = IoC.Get<WindowsUpdatePolicyManagementViewModel>();

			vm.Initialize().Forget();

            return _windowManager.ShowRiverWindowAsync(vm);
        }

        protected override Task Save()
        {
	        // This view model has nothing to save, so any call reaches this exception.
	        throw new System.NotSupportedException();
        }

        protected override async Task OnDeactivateAsync(bool close, System.Threading.CancellationToken cancellationToken)
        {
            // Saves the device tab's filter before the base deactivation runs. This happens on
            // every deactivation, whether or not close is true.
            UpdateDeviceOverviewViewModel.SaveFilter();
            await base.OnDeactivateAsync(close, cancellationToken);
        }
    }
}
