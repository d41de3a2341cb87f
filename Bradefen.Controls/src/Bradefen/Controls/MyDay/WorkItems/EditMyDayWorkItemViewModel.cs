/*
 * Edits the times, break, caption, rich-text description and type of a MyDay work item, and writes
 * them back to the item only on save. LoadFromModel copies the item's values into the bindable
 * properties under a flag, so loading does not count as a change; every later setter marks
 * HasChanges, and the time setters recompute TimeSum. Accept, and the save branch of CanClose, go
 * through Save, which checks CanAccept, calls SaveToModel and clears HasChanges. The helpdesk
 * commands open dialogs through the dialog manager and fetch timers through the connector. After
 * linking a helpdesk they reload the item and mark it changed. RequestClose reports true only
 * after Accept.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Core.Extensions;
using Bradefen.Core.Utils;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.MyDay.Converters;
using Bradefen.Controls.MyDay.Interfaces;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Host.Messages;
using DevExpress.Mvvm;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Interfaces.MyDay;

namespace Bradefen.Controls.MyDay.WorkItems
{
    /// <summary>
    /// View model for MyDayWorkItem
    /// </summary>
    public class EditMyDayWorkItemViewModel : BindableBase, IRequestCloseDialog, IGuardCloseDialog
    {
        #region Members

        private readonly IMyDayConnector _connector;
        private readonly IMyDayDialogManager _dialogManager;
        private readonly EmployeePreviewDTO _employee;
        /// <summary>
        /// Set by LoadFromModel through a using scope; while its Value is true, setters update
        /// values and TimeSum but leave HasChanges alone.
        /// </summary>
        private readonly DisposableFlag _currentlyUpdatingProperties;

        /// <summary>
        /// Supplies the configured work start, work end and break duration used by WholeWorkDay and
        /// CanWholeWorkDay.
        /// </summary>
        private MyDayTimeSettingsViewModel _timeSettings;
        private MyDayWorkItemViewModel _workItemViewModel;
        private bool _hasChanges;

        private DateTime _startTime;
        private DateTime _endTime;
        private TimeSpan _breakTime;
        private string _caption;
        private string _descriptionRTF;
        private ObservableCollection<MyDayWorkItemTypeViewModel> _types;
        private MyDayWorkItemTypeViewModel _selectedType;
        private TimeSpan _timeSum;
        private bool _isTimeSumNegative;

        #endregion

        #region Properties

        public MyDayWorkItemViewModel WorkItemViewModel
        {
            get
            {
                return _workItemViewModel;
            }
            set
            {
                SetProperty(ref _workItemViewModel, value, () => WorkItemViewModel);
            }
        }

        public bool HasChanges
        {
            get
            {
                return _hasChanges;
            }
            set
            {
                SetProperty(ref _hasChanges, value, () => HasChanges);
            }
        }

        public DateTime StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                SetProperty(ref _startTime, value, () => StartTime);
                // Only setters outside LoadFromModel's flag scope mark the dialog dirty, so values
                // copied from the item are not treated as user edits.
                if (!_currentlyUpdatingProperties.Value)
                {
                    HasChanges = true;
                }

                // Runs even during loading, so TimeSum always matches whichever of start, end and
                // break has been set so far.
                UpdateTimeSum();
            }
        }

        public DateTime EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                SetProperty(ref _endTime, value, () => EndTime);
                if (!_currentlyUpdatingProperties.Value)
                {
                    HasChanges = true;
                }

                UpdateTimeSum();
            }
        }

        public TimeSpan BreakTime
        {
            get
            {
                return _breakTime;
            }
            set
            {
                // A negative break is dropped silently: the old value stays, no change is raised
                // and HasChanges is not set.
                if (value < TimeSpan.Zero)
                {
                    return;
                }
                SetProperty(ref _breakTime, value, () => BreakTime);
                if (!_currentlyUpdatingProperties.Value)
                {
                    HasChanges = true;
                }

                UpdateTimeSum();
            }
        }

        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                SetProperty(ref _caption, value, () => Caption);
                if (!_currentlyUpdatingProperties.Value)
                {
                    HasChanges = true;
                }
            }
        }

        public string DescriptionRTF
        {
            get
            {
                return _descriptionRTF;
            }
            set
            {
                SetProperty(ref _descriptionRTF, value, () => DescriptionRTF);
                if (!_currentlyUpdatingProperties.Value)
                {
                    HasChanges = true;
                }
            }
        }

        public ObservableCollection<MyDayWorkItemTypeViewModel> Types
        {
            get
            {
                return _types;
            }
            set
            {
                SetProperty(ref _types, value, () => Types);
            }
        }

        public MyDayWorkItemTypeViewModel SelectedType
        {
            get
            {
                return _selectedType;
            }
            set
            {
                SetProperty(ref _selectedType, value, () => SelectedType);
                if (!_currentlyUpdatingProperties.Value)
                {
                    HasChanges = true;
                }
            }
        }

        public TimeSpan TimeSum
        {
            get
            {
                return _timeSum;
            }
            set
            {
                SetProperty(ref _timeSum, value, () => TimeSum);
            }
        }

        private void UpdateTimeSum()
        {
            // Example: 08:00 to 16:30 with a 0:30 break gives 8:00; 09:00 to 08:00 with no break
            // gives -1:00, which sets IsTimeSumNegative and makes CanAccept fail.
            this.TimeSum = EndTime - StartTime - BreakTime;
            this.IsTimeSumNegative = this.TimeSum < TimeSpan.Zero;
        }

        public bool IsTimeSumNegative
        {
            get
            {
                return _isTimeSumNegative;
            }
            set
            {
                SetProperty(ref _isTimeSumNegative, value, () => IsTimeSumNegative);
            }
        }

        #endregion

        #region Commands

        public DelegateCommand AcceptCommand { get; }

        public DelegateCommand CloseCommand { get; }

        public AsyncCommand CreateHelpdeskCommand { get; }

        public AsyncCommand OpenHelpdeskCommand { get; }

        public AsyncCommand AddAsTimeToHelpdeskCommand { get; }

        public DelegateCommand WholeWorkDayCommand { get; }

        public DelegateCommand WholeDayCommand { get; }

        public AsyncCommand UpdateTimeFromHelpdeskTimerCommand { get; }

        #endregion

        #region Request close event from IRequestCloseDialog

        /// <summary>
        /// The argument is true after Accept and false for Close, CreateHelpdesk and OpenHelpdesk.
        /// </summary>
        public event EventHandler<bool> RequestClose;

        #endregion

        #region New class instance

        public EditMyDayWorkItemViewModel(IMyDayConnector connector, IMyDayDialogManager dialogManager, MyDayWorkItemViewModel viewModel, EmployeePreviewDTO employee, MyDayTimeSettingsViewModel timeSettings)
        {
            _connector = connector;
            _dialogManager = dialogManager;
            _employee = employee;
            _timeSettings = timeSettings;
            _currentlyUpdatingProperties = new DisposableFlag();

            AcceptCommand = new DelegateCommand(Accept, CanAccept);
            CloseCommand = new DelegateCommand(Close);
            CreateHelpdeskCommand = new AsyncCommand(CreateHelpdesk, CanCreateHelpdesk);
            OpenHelpdeskCommand = new AsyncCommand(OpenHelpdesk, CanOpenHelpdesk);
            AddAsTimeToHelpdeskCommand = new AsyncCommand(AddAsTimeToHelpdesk, CanAddAsTimeToHelpdesk);
            WholeWorkDayCommand = new DelegateCommand(WholeWorkDay, CanWholeWorkDay);
            WholeDayCommand = new DelegateCommand(WholeDay, CanWholeDay);
            UpdateTimeFromHelpdeskTimerCommand = new AsyncCommand(UpdateTimeFromHelpdeskTimer, CanUpdateTimeFromHelpdeskTimer);

            // Appointments and batch entries cannot change type, so their list holds only their
            // own type; every other item may pick any type except those two, sorted by display
            // text.
            if (viewModel.Type == MyDayWorkItemType.Appointment)
            {
                this.Types = new ObservableCollection<MyDayWorkItemTypeViewModel>()
                {
                    new MyDayWorkItemTypeViewModel(MyDayWorkItemType.Appointment)
                };
            }
            else if (viewModel.Type == MyDayWorkItemType.BatchEntryWorkItem)
            {
                this.Types = new ObservableCollection<MyDayWorkItemTypeViewModel>()
                {
                    new MyDayWorkItemTypeViewModel(MyDayWorkItemType.BatchEntryWorkItem)
                };
            }
            else
            {
                this.Types = new ObservableCollection<MyDayWorkItemTypeViewModel>(
                    Enum.GetValues(typeof(MyDayWorkItemType))
                    .Cast<MyDayWorkItemType>()
                    .Where(f => f != MyDayWorkItemType.Appointment && f != MyDayWorkItemType.BatchEntryWorkItem)
                    .Select(f => new MyDayWorkItemTypeViewModel(f))
                    .OrderBy(f => f.DisplayText));
            }

            // The type list and the item must both be set before LoadFromModel, which reads the
            // item and looks up SelectedType in Types.
            WorkItemViewModel = viewModel;
            LoadFromModel();
        }

        #endregion

        #region Can Close

        public bool CanClose()
        {
            if (HasChanges)
            {
                if (!CanAccept())
                {
                    // Waits synchronously on the dialog task with .Result because CanClose returns
                    // a bool; invalid edits cannot be saved, so button 0 discards them and any
                    // other result keeps the dialog open.
                    int result = _dialogManager.ShowMessageBox("Ungespeicherte Änderungen", "Sie haben ungespeicherte Änderungen, aber diese können im aktuellen Zustand nicht gespeichert werden.", new[]
                    {
                        "Ohne Speichern schließen", "Abbrechen"
                    }).Result;

                    if (result == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    int result = _dialogManager.ShowMessageBox("Ungespeicherte Änderungen", "Sie haben ungespeicherte Änderungen, sollen diese gespeichert werden?", MessageBoxButton.YesNoCancel).Result;
                    // 0 saves and closes, 1 closes without saving, 2 cancels; any other result
                    // falls through to the final return true.
                    switch (result)
                    {
                        case 0:
                            Save();
                            return true;

                        case 1:
                            return true;

                        case 2:
                            return false;
                    }
                }
            }

            return true;
        }

        #endregion

        #region Close

        private void Close()
        {
            RequestClose?.Invoke(this, false);
        }

        #endregion Close

        #region Accept

        private bool CanAccept()
        {
            // An item needs a positive time range, a non-negative net time and a non-blank
            // caption.
            if (EndTime <= StartTime || TimeSum < TimeSpan.Zero || string.IsNullOrWhiteSpace(Caption))
            {
                return false;
            }

            // An item that is already stored (I3D not 0) and has no edits has nothing to accept,
            // while a new item with I3D 0 can be accepted just as it was loaded.
            if (!HasChanges && this.WorkItemViewModel.I3D != 0)
            {
                return false;
            }

            return true;
        }

        private void Accept()
        {
            Save();
            RequestClose?.Invoke(this, true);
        }

        #endregion

        #region Save

        private void Save()
        {
            // Repeats the CanAccept check, so a call that does not go through AcceptCommand's
            // CanExecute writes nothing.
            if (!CanAccept())
            {
                return;
            }

            SaveToModel();
            this.WorkItemViewModel.OnPropertiesChanged();
            // Cleared only after a successful write, so a failed guard leaves the dialog dirty.
            HasChanges = false;
        }

        #endregion

        #region SaveToModel

        private void SaveToModel()
        {
            // Only the time of day comes from the editor, and the item keeps its own date; for
            // example, a start set by WholeWorkDay to today 08:00 is saved as 08:00 on the item's
            // original day.
            WorkItemViewModel.StartTime = new DateTime(WorkItemViewModel.StartTime.Year, WorkItemViewModel.StartTime.Month, WorkItemViewModel.StartTime.Day).Add(StartTime.TimeOfDay);
            WorkItemViewModel.EndTime = new DateTime(WorkItemViewModel.EndTime.Year, WorkItemViewModel.EndTime.Month, WorkItemViewModel.EndTime.Day).Add(EndTime.TimeOfDay);
            // A zero break is stored as null, and LoadFromModel turns null back into zero, so the
            // two round-trip.
            WorkItemViewModel.BreakTime = BreakTime == default ? (TimeSpan?)null : BreakTime;
            WorkItemViewModel.Caption = Caption;
            WorkItemViewModel.DescriptionRTF = DescriptionRTF;
            WorkItemViewModel.Type = SelectedType.Type;
            WorkItemViewModel.SaveToDTO();
        }

        #endregion

        #region LoadFromModel

        private void LoadFromModel()
        {
            // Inside this block the setters do not mark HasChanges; the object returned by SetFlag
            // is disposed when the block ends.
            using (_currentlyUpdatingProperties.SetFlag())
            {
                StartTime = WorkItemViewModel.StartTime.IgnoreSeconds();
                EndTime = WorkItemViewModel.EndTime.IgnoreSeconds();
                BreakTime = WorkItemViewModel.BreakTime ?? default;
                Caption = WorkItemViewModel.Caption;
                DescriptionRTF = WorkItemViewModel.DescriptionRTF;
                // The constructor's type list always contains the item's own type, so First finds
                // a match; First would throw InvalidOperationException if it did not.
                SelectedType = Types.First(f => f.Type == WorkItemViewModel.Type);
            }

            // Reset after every load, which is why UpdateConnectedToHelpdesk sets HasChanges again
            // afterwards.
            HasChanges = false;
        }

        #endregion

        #region CreateHelpdesk

        private bool CanCreateHelpdesk()
        {
            return !this.WorkItemViewModel.IsConnectedToHelpdesk;
        }

        private async Task CreateHelpdesk()
        {
            // A cancelled account search (null) returns before anything is fetched.
            var customer = await _dialogManager.ShowAccountSearch();
            if (customer == null)
            {
                return;
            }

            var response = await _connector.GetNewHelpdeskTimer();
            // The connector's first result is used as a template timer and prefilled from the
            // editor; for example, a 30-minute break becomes LunchTime 1800 seconds.
            var helpdeskTimer = response.Result.First();
            helpdeskTimer.Start = StartTime;
            helpdeskTimer.Stop = EndTime;
            helpdeskTimer.LunchTime = (int?)BreakTime.TotalSeconds;
            helpdeskTimer.InternalNote = Caption;

            // The dialog manager calls this callback with the helpdesk and timer ids, and the
            // callback links the item to them.
            await _dialogManager.OpenNewHelpdesk(customer.I3D, helpdeskTimer, async (int helpdeskI3D, int helpdeskTimerI3D) =>
            {
                await UpdateConnectedToHelpdesk(helpdeskI3D, helpdeskTimerI3D);
            });
            // The editor closes with false without saving; edits reach the item only through the
            // SaveToModel inside the callback's UpdateConnectedToHelpdesk.
            RequestClose?.Invoke(this, false);
        }

        #endregion

        #region OpenHelpdesk

        private bool CanOpenHelpdesk()
        {
            // A new item with I3D 0 cannot open a helpdesk.
            if (WorkItemViewModel.I3D == 0)
            {
                return false;
            }

            return WorkItemViewModel.IsConnectedToHelpdesk && WorkItemViewModel.WorkItem.ConnectedHelpdeskI3D.HasValue;
        }

        private async Task OpenHelpdesk()
        {
            // Repeats the check from CanOpenHelpdesk so that the .Value access below cannot fail.
            if (!WorkItemViewModel.WorkItem.ConnectedHelpdeskI3D.HasValue)
            {
                return;
            }

            await _dialogManager.OpenHelpdesk(WorkItemViewModel.WorkItem.ConnectedHelpdeskI3D.Value);
            RequestClose?.Invoke(this, false);
        }

        #endregion

        #region AddAsTimeToHelpdesk

        private bool CanAddAsTimeToHelpdesk()
        {
            return !WorkItemViewModel.IsConnectedToHelpdeskTimer;
        }

        private async Task AddAsTimeToHelpdesk()
        {
            var selectedHelpdesk = await _dialogManager.ShowHelpdeskSelection();
            if (selectedHelpdesk == null)
            {
                return;
            }

            // Returns the new timer's id, or null when the editor is cancelled, which leaves the
            // item unlinked.
            var helpdeskTimerI3D = await _dialogManager.ShowHelpdeskTimeRecordingEditor(selectedHelpdesk.I3D, StartTime, EndTime, BreakTime, Caption);
            if (!helpdeskTimerI3D.HasValue)
            {
                return;
            }

            await UpdateConnectedToHelpdesk(selectedHelpdesk.I3D, helpdeskTimerI3D.Value);
        }

        private async Task UpdateConnectedToHelpdesk(int helpdeskI3D, int helpdeskTimerI3D)
        {
            // Writes the current edits into the item first, so the helper works on them and the
            // LoadFromModel that follows does not discard them.
            SaveToModel();

            await MyDayHelper.UpdateConnectedToHelpdesk(_connector, _dialogManager, WorkItemViewModel, helpdeskI3D, helpdeskTimerI3D);
            LoadFromModel();
            // LoadFromModel has just cleared HasChanges, so it is set again to keep the new link
            // pending for Accept or the close prompt.
            HasChanges = true;
        }

        #endregion

        #region WholeWorkDayCommand

        private bool CanWholeWorkDay()
        {
            // Enabled unless both start and end already match the configured work hours; the date
            // part is ignored.
            return StartTime.TimeOfDay != this._timeSettings.WorkTimeStart || EndTime.TimeOfDay != this._timeSettings.WorkTimeEnd;
        }

        private void WholeWorkDay()
        {
            // Setting through the properties marks HasChanges and recomputes TimeSum; only the
            // time of day survives SaveToModel.
            StartTime = DateTime.Today.Add(this._timeSettings.WorkTimeStart);
            EndTime = DateTime.Today.Add(this._timeSettings.WorkTimeEnd);
            BreakTime = _timeSettings.BreakDuration;
        }

        #endregion

        #region WholeDayCommand

        private bool CanWholeDay()
        {
            // Compares full date and time, so for an item on another day this command stays
            // enabled.
            return StartTime != DateTime.Today.StartOfDay() || EndTime != DateTime.Today.EndOfDay();
        }

        private void WholeDay()
        {
            StartTime = DateTime.Today.StartOfDay();
            // The break is left unchanged, so TimeSum is the full day minus any existing break.
            EndTime = DateTime.Today.EndOfDay();
        }

        #endregion

        #region UpdateTimeFromHelpdeskTimer

        private bool CanUpdateTimeFromHelpdeskTimer()
        {
            return WorkItemViewModel.IsConnectedToHelpdeskTimer;
        }

        private async Task UpdateTimeFromHelpdeskTimer()
        {
            // Reloads the linked timer by its id and uses the first returned entry.
            var response = await _connector.GetHelpdeskTimerByI3D(this._workItemViewModel.WorkItem.ConnectedHelpdeskTimer.I3D);
            var helpdeskTimer = response.Result.First();

            // Compares weekdays, not full dates; SaveToModel later keeps the item's own date and
            // takes only the time of day from these values.
            if (StartTime.DayOfWeek != helpdeskTimer.Start.DayOfWeek)
            {
                await this._dialogManager.ShowMessageBox("Falscher Tag", "Die Startzeit der Helpdeskzeit hat sich um einen ganzen Tag verschoben. Dadurch kann der Termin in MeinTag nicht geupdated werden.", MessageBoxButton.OK);
                return;
            }

            if (EndTime.DayOfWeek != helpdeskTimer.Stop.DayOfWeek)
            {
                await this._dialogManager.ShowMessageBox("Falscher Tag", "Die Endzeit der Helpdeskzeit hat sich um einen ganzen Tag verschoben. Dadurch kann der Termin in MeinTag nicht geupdated werden.", MessageBoxButton.OK);
                return;
            }

            StartTime = helpdeskTimer.Start;
            EndTime = helpdeskTimer.Stop;
            // A missing or zero lunch time leaves the current break as it is instead of clearing
            // it.
            if (helpdeskTimer.LunchTime.HasValue && helpdeskTimer.LunchTime.Value != 0)
            {
                BreakTime = TimeSpan.FromSeconds(helpdeskTimer.LunchTime.Value);
            }
        }

        #endregion
    }
}
