/*
 * Pairs a plain code-behind user control with a view model that shows an RSO base URL and offers a
 * command to sync BrimeVan devices into Bradefen. The command calls the device management service
 * asynchronously and sets IsLoading around the call through a helper scoped by a using block. A
 * failed result is shown to the user in an error dialog and written to the log; a successful one
 * produces no message.
 */
using DocuBoard.WPF.Views.General;
using System;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.RSO
{
    /// <summary>
    /// Interaction logic for RsoInformationView.xaml
    /// </summary>
    public partial class RsoInformationView : UserControl
    {
        public RsoInformationView()
        {
            InitializeComponent();
        }
    }

    public class RsoInformationViewModel : BaseViewModel
    {
        private readonly Contracts.Bradefen.DeviceManagement.IDeviceManagementService _deviceManagementService;
        private readonly Zenvirix.MVVM.Util.Interfaces.IMessageManager _messageManager;
        private string _rsoBaseUrl;

        public RsoInformationViewModel(Contracts.Bradefen.DeviceManagement.IDeviceManagementService deviceManagementService, Zenvirix.MVVM.Util.Interfaces.IMessageManager messageManager)
        {
            _deviceManagementService = deviceManagementService;
            _messageManager = messageManager;

            // AsyncCommand wraps the task-returning method, so a bound control can run the sync
            // without blocking the UI thread.
            SyncBrimeVanDevicesCommand = new DevExpress.Mvvm.AsyncCommand(SyncBrimeVanDevices);
        }

        private async System.Threading.Tasks.Task SyncBrimeVanDevices()
        {
            // The helper receives a callback that writes IsLoading, and the using block scopes the
            // disposable it returns to the duration of the service call.
            using (Helpers.IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                var result = await _deviceManagementService.SyncBrimeVanDevicesToBradefen();
                // Only failures are reported, and the same message goes both to the error dialog
                // and to the log.
                if (!result.IsSuccess)
                {
                    _messageManager.ShowError(result.Message, "RAC Device Sync");
                    Logging.DocuBoardLogging.DocuBoardBllLogger.Error(result.Message);
                }
            }
        }

        /// <summary>
        /// Called after construction to supply the URL that the view displays.
        /// </summary>
        public void Initialize(string rsoBaseUrl)
        {
            RsoBaseUrl = rsoBaseUrl;
        }

        public string RsoBaseUrl
        {
            get => _rsoBaseUrl;
            set => Set(ref _rsoBaseUrl, value);
        }

        public System.Windows.Input.ICommand SyncBrimeVanDevicesCommand { get; set; }
    }
}
