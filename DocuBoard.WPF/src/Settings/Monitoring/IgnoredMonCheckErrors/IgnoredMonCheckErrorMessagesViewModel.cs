/*
 * Keeps the list of monitoring-check error messages to ignore in sync with
 * IMonitoringCheckService. Initialize loads the stored entries into an observable collection of
 * row models. Adding opens AddAvSensorNameViewModel in its error-message mode, saves the entered
 * text and appends the row the service returns. Removing asks for confirmation, deletes through
 * the service and then drops the local rows with the same I3D. IsLoading is driven through
 * IsLoadingHelper during loading and removal.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ErrorHandling;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Settings.Monitoring.AvSensorList;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.Monitoring.IgnoredMonCheckErrors
{
    public class IgnoredMonCheckErrorMessagesViewModel : PropertyChangedBase
    {
        private readonly IMonitoringCheckService _monitoringCheckService;

        private bool _isLoading;

        private ObservableCollection<BlacklistedMonCheckErrorMessageModel> _ignoredMonCheckErrorMessages;
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;

        public IgnoredMonCheckErrorMessagesViewModel(IMonitoringCheckService monitoringCheckService, IMessageManager messageManager, IWindowManager windowManager)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
            _monitoringCheckService = monitoringCheckService;

            // The generic command passes the view's selected item through as an object; the type
            // check happens inside RemoveBlacklistedErrorMessage.
            RemoveBlacklistedErrorMessageCommand = new AsyncCommand<object>(RemoveBlacklistedErrorMessage);
            AddBlacklistedErrorMessageCommand = new AsyncCommand(AddBlacklistedError);
        }

        public ICommand RemoveBlacklistedErrorMessageCommand { get; set; }
        public ICommand AddBlacklistedErrorMessageCommand { get; set; }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { _ = Set(ref _isLoading, value); }
        }

        private async Task AddBlacklistedError()
        {
            // Passing false switches the shared dialog to its error-message prompt and title.
            var viewModel = IoC.Get<AddAvSensorNameViewModel>();
            viewModel.IsAntiVirView(false);

            var result = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, 470, 80);
            // A null or false result means the dialog was closed without its add command, so
            // nothing is saved.
            if (result == null || !result.Value)
            {
                return;
            }

            // The entered text is sent as is, without a check for empty or whitespace input.
            var errorMessage = viewModel.SensorName;

            // The DTO is built without an I3D, so it keeps the default 0 and the service result
            // must supply the stored identity.
            var insertResult = await _monitoringCheckService
                .SaveOrUpdateBlacklistedMonCheckErrorMessages(new BlacklistedMonCheckErrorMessageDTO
                {
                    ErrorMessage = errorMessage,
                }.ObjectToList());

            // On failure the local list stays untouched.
            if (insertResult.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.AddAntivirus_FehlerBeimSpeichernDesAntivirusSensors, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Creates the list if Initialize has not filled it first. If the service returns no
            // object, a row with I3D 0 and an empty message is added.
            IgnoredMonCheckErrorMessages ??= new ObservableCollection<BlacklistedMonCheckErrorMessageModel>();
            // The row takes the I3D returned by the service, which is the key removal later
            // matches on.
            IgnoredMonCheckErrorMessages.Add(new BlacklistedMonCheckErrorMessageModel
            {
                I3D = insertResult.Data.FirstOrDefault()?.I3D ?? default,
                ErrorMessage = insertResult.Data.FirstOrDefault()?.ErrorMessage ?? string.Empty,
            });
        }

        private async Task RemoveBlacklistedErrorMessage(object selectedErrorMessage)
        {
            // The loading scope covers the whole removal, including the confirmation prompt and
            // the service call.
            using (IsLoadingHelper.Set(loading => { IsLoading = loading; }))
            {
                // A null parameter means no row is selected, and the user is asked to reload
                // instead.
                if (selectedErrorMessage == null)
                {
                    _messageManager.ShowError(LocalizedStrings.RemoveService_BitteNeuLadenZumLöschen, LocalizedStrings.RemoveService_NeuLadenErforderlich, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                var removeResult = _messageManager.Show(LocalizedStrings.RemoveService_WirklichEntfernen, LocalizedStrings.RemoveService_Entfernen, MessageBoxButton.YesNo, MessageBoxImage.Question);

                // Any answer other than No proceeds to the delete.
                if (removeResult == MessageBoxResult.No)
                {
                    return;
                }

                // A parameter of another type ends the method silently, even after the user
                // confirmed.
                if (selectedErrorMessage is not BlacklistedMonCheckErrorMessageModel model)
                    return;

                // ToDto sends both the I3D and the message text of the selected row.
                var result = await _monitoringCheckService.DeleteBlacklistedMonCheckErrorMessage(model.ToDto());

                if (result.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.ClientAdministrationViewModel_Delete_LöschenFehlgeschlagen, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    IsLoading = false;
                    return;
                }

                // Every row with a matching I3D is removed. For example, if two rows were added
                // with I3D 0, deleting one removes both locally.
                IgnoredMonCheckErrorMessages.RemoveWhere(x => x.I3D == model.I3D);
            }
        }

        /// <summary>
        /// Replaces the whole collection with a new instance rather than filling the existing one,
        /// so the Set in the property setter notifies bound views.
        /// </summary>
        public async Task Initialize()
        {
            // A failed load leaves the list unset until a later add creates it.
            using (IsLoadingHelper.Set(loading => { IsLoading = loading; }))
            {
                var result = await _monitoringCheckService.GetBlacklistedMonCheckErrorMessages();

                if (result.IsError)
                {
                    return;
                }

                // Only I3D and ErrorMessage are copied from each DTO into the row model.
                IgnoredMonCheckErrorMessages = new ObservableCollection<BlacklistedMonCheckErrorMessageModel>(result.Data
                    .Select(x => new BlacklistedMonCheckErrorMessageModel
                    {
                        I3D = x.I3D,
                        ErrorMessage = x.ErrorMessage
                    }).ToList());
            }
        }

        public ObservableCollection<BlacklistedMonCheckErrorMessageModel> IgnoredMonCheckErrorMessages
        {
            get { return _ignoredMonCheckErrorMessages; }
            set { _ = Set(ref _ignoredMonCheckErrorMessages, value); }
        }
    }

    /// <summary>
    /// Row model shown in the list; ToDto builds a new DTO from both fields for the delete call.
    /// </summary>
    public class BlacklistedMonCheckErrorMessageModel
    {
        public int I3D { get; set; }
        public string ErrorMessage { get; set; }

        public BlacklistedMonCheckErrorMessageDTO ToDto()
        {
            return new BlacklistedMonCheckErrorMessageDTO
            {
                I3D = I3D,
                ErrorMessage = ErrorMessage,
            };
        }
    }
}
