/*
 * Lets the user pick a new customer for one device and asks the device management service to move
 * the device there. Initialize must run first: it stores the device, which CommitSelection later
 * reads, and fills AvailableCustomers with active customers other than the device's current one.
 * CommitSelectionCommand runs CommitSelection, which logs a successful move and closes the screen
 * with true. A special-role exit code makes it ask the user and, on Yes, resend the request with
 * the warning ignored. Both async methods toggle IsLoading through IsLoadingHelper.
 */
using System;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.RestRequests.DeviceManagement;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Accounts;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.DeviceManagement;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Bradefen.Core.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Helpers;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.MoveDeviceManagement.MoveCustomer.SingleDevice
{
    public sealed class SingleDeviceCustomerSelectionViewModel : Caliburn.Micro.Screen
    {
        private readonly IDeviceManagementService _deviceManagementService;
        private readonly IMessageManager _messageManager;
        private readonly ICustomerService _customerService;
        private ObservableCollection<DeviceManagementCustomerModel> _availableCustomers;
        /// <summary>
        /// Set by Initialize and null before it, yet CommitSelection reads its I3D and ShortName.
        /// </summary>
        private AssetManagementDeviceTreeInformationDTO _device;
        private bool _isLoading;
        
        public SingleDeviceCustomerSelectionViewModel(
            IDeviceManagementService deviceManagementService,
            IMessageManager messageManager,
            ICustomerService customerService)
        {
            _deviceManagementService = deviceManagementService;
            _messageManager = messageManager;
            _customerService = customerService;
            // The command can run only while a customer is selected, and CommitSelection checks
            // again before sending anything.
            CommitSelectionCommand = new AsyncCommand(CommitSelection, () => SelectedCustomer != null);
            DisplayName = LocalizedStrings.Neuen_Kunden_auswaehlen;
        }

        private async Task CommitSelection()
        {
            // The disposable returned here is released when the block ends, including on every
            // early return below.
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                // A selection with an id of zero or below is dropped silently, with no request and
                // no message.
                if (SelectedCustomer == null || SelectedCustomer.CustomerI3D <= 0)
                    return;

                // The first request leaves IgnoreWarning unset, so the service can answer with the
                // special-role code instead of moving the device.
                var result = await _deviceManagementService.MoveDevicesToDifferentCustomer(
                    new MoveDevicesToDifferentCustomerRequest
                    {
                        DeviceI3Ds = _device.I3D.ObjectToList(),
                        NewCustomerI3D = SelectedCustomer.CustomerI3D
                    });

                // Success needs both IsSuccess and the DefaultMessage exit code; a successful
                // result with any other code falls through to the checks below.
                if (result.IsSuccess && result.ExitCode == Bradefen.Interfaces.BL.DefaultMessageCodes.DefaultMessage)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Info(string.Format(
                        LocalizedStrings.SingleDeviceCustomerSelectionViewModel_CommitSelection__0__wurde_zum_Kunde__1__verschoben,
                        _device.ShortName, SelectedCustomer.CustomerName));

                    // Passing true closes the screen and reports a positive outcome to whoever
                    // opened it.
                    await TryCloseAsync(true);
                    return;
                }

                // This code is checked whatever IsSuccess says, and it means the service held back
                // the move and sent a warning.
                if (result.ExitCode == Bradefen.Interfaces.BL.DefaultMessageCodes.HasSpecialRole)
                {
                    // The service's warning text comes first, followed by the localized question
                    // whether to go on.
                    MessageBoxResult confirmResult = _messageManager.Show(
                        result.Message + LocalizedStrings.Moechten_Sie_fortfahren_,
                        LocalizedStrings.Warnung, MessageBoxButton.YesNo, MessageBoxImage.Warning);

                    // Any answer but Yes ends here, with the device left where it was and no error
                    // shown.
                    if (confirmResult != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    // The request is the same as the first, except that IgnoreWarning is set so
                    // the service goes ahead despite the special role.
                    var forcedMoveResult = await _deviceManagementService.MoveDevicesToDifferentCustomer(
                        new MoveDevicesToDifferentCustomerRequest
                        {
                            DeviceI3Ds = _device.I3D.ObjectToList(),
                            IgnoreWarning = true,
                            NewCustomerI3D = SelectedCustomer.CustomerI3D
                        });

                    if (forcedMoveResult.IsSuccess && forcedMoveResult.ExitCode == Bradefen.Interfaces.BL.DefaultMessageCodes.DefaultMessage)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Info(string.Format(
                            LocalizedStrings.__0__wurde_zum_Kunde__1__verschoben__Warnung_bezueglich_Zuweisungen_wurde_ignoriert_,
                            _device.ShortName, SelectedCustomer.CustomerName));

                        await TryCloseAsync(true);
                        return;
                    }

                    DocuBoardLogging.DocuBoardBllLogger.Error(forcedMoveResult.Message);
                    // Unlike the first error path, forcedMoveResult.Message has no fallback text here.
                    _messageManager.ShowError(forcedMoveResult.Message, LocalizedStrings.Fehler, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // Any other outcome is logged and shown; when Message is null the dialog falls
                // back to a generic localized error text.
                DocuBoardLogging.DocuBoardBllLogger.Error(result.Message);
                _messageManager.ShowError(result.Message ?? LocalizedStrings.Es_ist_ein_nicht_weiter_definierter_Fehler_aufgetreten,
                    LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public ICommand CommitSelectionCommand { get; set; }

        /// <summary>
        /// Must be awaited before the command is used, because the commit relies on the stored
        /// device.
        /// </summary>
        public async Task Initialize(AssetManagementDeviceTreeInformationDTO device)
        {
            _device = device;
            
            AvailableCustomers = await LoadAllCustomers(device.CustomerI3D);
        }

        /// <summary>
        /// Has no change notification, so setting it from code does not refresh bindings.
        /// </summary>
        public DeviceManagementCustomerModel SelectedCustomer { get; set; }

        public ObservableCollection<DeviceManagementCustomerModel> AvailableCustomers
        {
            get => _availableCustomers;
            // Set raises PropertyChanged so the bound customer list refreshes when a new
            // collection is assigned.
            set => Set(ref _availableCustomers, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        /// <summary>
        /// Returns a new collection on every call, empty on failure, so the caller never gets null.
        /// </summary>
        private async Task<ObservableCollection<DeviceManagementCustomerModel>> LoadAllCustomers(int currentCustomerI3D)
        {
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                // One page holding Int32.MaxValue entries fetches every active customer account in
                // a single call.
                SearchAccountsThroughPagingRequest request = new SearchAccountsThroughPagingRequest
                {
                    Filter = new AccountSearchFilter
                    {
                        IsActive = true,
                        AccountType = AccountType.Customer,
                        ForceSearchInOldStructure = true,
                    },
                    EntriesPerPage = Int32.MaxValue,
                    Page = 1
                };

                Result<Bradefen.Data.WebServices.Accounts.AccountSearchItemDTOPagingDTO> searchResult = await _customerService.SearchAccountsThroughPaging(request);
                if (searchResult.IsError)
                {
                    // The localized text takes a line break and the service message as its two
                    // format arguments.
                    _messageManager.ShowError(
                        string.Format(
                            LocalizedStrings.AgentDashboardViewModel_LoadAllCustomers_BeimLadenDerKundenIstFolgenderFehlerAufgetreten01,
                            Environment.NewLine, searchResult.Message), LocalizedStrings.Fehler, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return new ObservableCollection<DeviceManagementCustomerModel>();
                }

                var result = new ObservableCollection<DeviceManagementCustomerModel>();
                foreach (var customer in searchResult.Data.Result)
                {
                    // The device's current customer is skipped; with a current id of 7 and results
                    // 5, 7 and 9, the list holds 5 and 9.
                    if(customer.I3D != currentCustomerI3D)
                        result.Add(new DeviceManagementCustomerModel()
                        {
                            CustomerI3D = customer.I3D,
                            CustomerName = customer.AccountName
                        });
                }

                return result;
            }
        }
    }
}
