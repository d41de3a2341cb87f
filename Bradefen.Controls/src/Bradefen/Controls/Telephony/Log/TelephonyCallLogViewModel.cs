/*
 * Shows a filterable log of phone calls and lets the user act on the selected call.
 * LoadDataCommand builds a PhoneCallFilter from the bound filter properties, queries the
 * connector, rebuilds PhoneCalls and selects the first entry. CallBack, CopyNumber,
 * CreateHelpdeskTime and OpenCustomer all read SelectedPhoneCall and its OriginalItem, and their
 * can-execute checks keep them disabled until a call is selected. Save writes every call that
 * reports changes, then reloads and selects the same call again by its I3D. LoadData is the only
 * method here that wraps its work in the loading scope.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.BusinessLogic.Tapi;
using Bradefen.Core;
using Bradefen.Core.Extensions;
using Bradefen.Core.Mvvm;
using Bradefen.Controls.Common;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Controls.Loading;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;

namespace Bradefen.Controls.Telephony.Log
{
    /// <summary>
    /// IsLoading and LoadingMessage have no backing fields and are kept in BindableBase's own
    /// property storage.
    /// </summary>
    public class TelephonyCallLogViewModel : BindableBase, IViewModelWithLoading
    {
        private readonly ITelephonyConnector _connector;
        private readonly ITelephonyDialogManager _dialogManager;

        private BradefenObservableCollection<TelephonyCallLogPhoneCallViewModel> _phoneCalls;
        private TelephonyCallLogPhoneCallViewModel _selectedPhoneCall;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private string _telephoneNumber;
        private bool _onlyOwn;
        private bool _onlyNotAccepted;
        private bool _onlyInternalNumber;
        /// <summary>
        /// LoadData sets this to true when the connector denies the checked right, and nothing in
        /// this class sets it back to false.
        /// </summary>
        private bool _hasUserRightOnlyOwn;

        public BradefenObservableCollection<TelephonyCallLogPhoneCallViewModel> PhoneCalls
        {
            get => _phoneCalls;
            set => SetProperty(ref _phoneCalls, value, () => PhoneCalls);
        }

        public TelephonyCallLogPhoneCallViewModel SelectedPhoneCall
        {
            get => _selectedPhoneCall;
            set => SetProperty(ref _selectedPhoneCall, value, () => SelectedPhoneCall);
        }

        public DateTime? StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value, () => StartDate);
        }

        public DateTime? EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value, () => EndDate);
        }

        public string TelephoneNumber
        {
            get => _telephoneNumber;
            set => SetProperty(ref _telephoneNumber, value, () => TelephoneNumber);
        }

        public bool OnlyOwn
        {
            get => _onlyOwn;
            set => SetProperty(ref _onlyOwn, value, () => OnlyOwn);
        }

        public bool OnlyNotAccepted
        {
            get => _onlyNotAccepted;
            set => SetProperty(ref _onlyNotAccepted, value, () => OnlyNotAccepted);
        }

        public bool OnlyInternalNumber
        {
            get => _onlyInternalNumber;
            set => SetProperty(ref _onlyInternalNumber, value, () => OnlyInternalNumber);
        }

        public bool IsLoading
        {
            get { return GetProperty(() => IsLoading); }
            set { SetProperty(() => IsLoading, value); }
        }

        public string LoadingMessage
        {
            get { return GetProperty(() => LoadingMessage); }
            set { SetProperty(() => LoadingMessage, value); }
        }

        public bool HasUserRightOnlyOwn
        {
            get => _hasUserRightOnlyOwn;
            set => SetProperty(ref _hasUserRightOnlyOwn, value, () => HasUserRightOnlyOwn);
        }

        public AsyncCommand LoadDataCommand { get; }
        public AsyncCommand SaveCommand { get; }
        public AsyncCommand CallBacCommand { get; }
        public AsyncCommand CreateHelpdeskTimeCommand { get; }
        public DelegateCommand CopyNumberCommand { get; }
        public AsyncCommand OpenCustomerCommand { get; }

        public TelephonyCallLogViewModel(
            ITelephonyConnector connector,
            ITelephonyDialogManager dialogManager)
        {
            Guard.NotNull(connector, nameof(connector));
            Guard.NotNull(dialogManager, nameof(dialogManager));
            _connector = connector;
            _dialogManager = dialogManager;
            LoadDataCommand = new AsyncCommand(LoadData);
            SaveCommand = new AsyncCommand(Save, CanSave);
            CallBacCommand = new AsyncCommand(CallBack, CanCallBack);
            CreateHelpdeskTimeCommand = new AsyncCommand(CreateHelpdeskTime, CanCreateHelpdeskTime);
            CopyNumberCommand = new DelegateCommand(CopyNumber, CanCopyNumber);
            OpenCustomerCommand = new AsyncCommand(OpenCustomer, CanOpenCustomer);
            // The default filter covers one month up to now and only the user's own calls. For
            // example, a view model created on 15 March starts at 15 February.
            PhoneCalls = new BradefenObservableCollection<TelephonyCallLogPhoneCallViewModel>();
            StartDate = DateTime.Now.AddMonths(-1);
            EndDate = DateTime.Now;
            OnlyOwn = true;
        }

        private async Task LoadData()
        {
            using (this.Loading("Lade..."))
            {
                // Without this right, OnlyOwn is forced to true before the filter is built, so the
                // query is limited to the logged-in user's calls whatever the checkbox showed.
                var onlyOwnRight = await _connector.HasUserRight(20400228);
                if (!onlyOwnRight)
                {
                    HasUserRightOnlyOwn = true;
                    OnlyOwn = true;
                }
                // BuildFilter runs after the forced OnlyOwn, so it reads the corrected value.
                // Clear followed by AddRange replaces every item object, and the selection then
                // falls back to the first call, or to null when the result is empty.
                var calls = await _connector.LoadPhoneCallsWithAccount(await BuildFilter());
                PhoneCalls.Clear();
                PhoneCalls.AddRange(calls.Select(f => new TelephonyCallLogPhoneCallViewModel(f)));
                SelectedPhoneCall = PhoneCalls.FirstOrDefault();
            }
        }

        private async Task<PhoneCallFilter> BuildFilter()
        {
            // The date range is widened to whole days. A blank or whitespace number becomes null,
            // which means no number filter. OnlyOwn fetches the logged-in user on every load. An
            // unchecked flag maps to null so it does not restrict the query, and a checked
            // OnlyNotAccepted asks for calls that were not connected.
            var filter = new PhoneCallFilter
            {
                After = StartDate.StartOfDay(),
                Before = EndDate.EndOfDay(),
                CallerNumber = string.IsNullOrWhiteSpace(TelephoneNumber) ? null : TelephoneNumber,
                CreatedByEmployeeI3D = OnlyOwn ? (await _connector.GetLoggedInUser()).I3D : (int?)null,
                OnlyConnected = OnlyNotAccepted ? false : (bool?)null,
                OnlyInternal = OnlyInternalNumber ? true : (bool?)null
            };
            return filter;
        }

        private bool CanCreateHelpdeskTime()
        {
            return SelectedPhoneCall != null;
        }

        private async Task CreateHelpdeskTime()
        {
            // A null result means no helpdesk was chosen, and nothing is opened.
            var helpdesk = await _dialogManager.ShowHelpdeskSelection();
            if (helpdesk == null)
            {
                return;
            }
            // A call with no end time gets a ten-minute span. For example, a start of 09:00 gives
            // an end of 09:10. The duration argument is passed as zero, and the call's text is
            // prefilled.
            await _dialogManager.ShowHelpdeskTimeRecordingEditor(
                helpdesk.I3D,
                SelectedPhoneCall.OriginalItem.StartTime,
                SelectedPhoneCall.OriginalItem.EndTime ?? SelectedPhoneCall.OriginalItem.StartTime.AddMinutes(10),
                TimeSpan.Zero,
                SelectedPhoneCall.OriginalItem.Text);
        }

        private bool CanCallBack()
        {
            return SelectedPhoneCall != null;
        }

        private async Task CallBack()
        {
            await _connector.Call(SelectedPhoneCall.OriginalItem.CallerNumber);
        }

        private bool CanCopyNumber()
        {
            return SelectedPhoneCall != null;
        }

        private void CopyNumber()
        {
            ClipboardUtils.SetText(SelectedPhoneCall.OriginalItem.CallerNumber);
        }

        private bool CanOpenCustomer()
        {
            // The null-conditional chain returns false when there is no selection, no account or
            // no customer number, and OpenCustomer relies on that when it reads .Value.
            return SelectedPhoneCall?.OriginalItem.Account?.CustomerNumber != null;
        }

        private async Task OpenCustomer()
        {
            await _dialogManager.ShowCustomerDetails(SelectedPhoneCall.OriginalItem.Account.CustomerNumber.Value);
        }

        private bool CanSave()
        {
            // Checks every loaded call, so the command is enabled as long as any call still has
            // unsaved changes.
            return PhoneCalls.Any(f => f.HasChanges);
        }

        private async Task Save()
        {
            // Calls are saved one after another. Each flag is cleared only after its own save, so
            // if a save throws, that call and the later ones stay marked as changed.
            foreach (var currentCall in _phoneCalls.Where(f => f.HasChanges))
            {
                await _connector.SavePhoneCall(currentCall.GetUpdatedDTO());
                currentCall.HasChanges = false;
            }

            // The id is kept because LoadData replaces every item object and resets the selection.
            // If the call is missing after the reload, FirstOrDefault leaves the selection null.
            var selected = SelectedPhoneCall?.OriginalItem.I3D;
            await LoadData();
            if (selected != null)
            {
                SelectedPhoneCall = PhoneCalls.FirstOrDefault(f => f.OriginalItem.I3D == selected.Value);
            }
        }
    }
}
