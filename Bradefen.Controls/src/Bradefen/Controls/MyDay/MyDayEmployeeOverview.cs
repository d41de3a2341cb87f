/*
 * Backs one employee's entry in a daily overview. It loads that employee's work items and
 * finalized-day record for one date, keeps the full list in _allWorkItems, and exposes a possibly
 * type-filtered collection as WorkItems. Commands open the month review, day editor or batch
 * generator, reload the day, add not-yet-edited items, or mail a template-based daily summary with
 * a PNG of the timeline. Both warning flags are recomputed after loading and whenever the display
 * settings change. Load must run before LoadUneditedWorkItems, AddWorkItem or FilterWorkItems,
 * since _allWorkItems is null until then.
 */
using Bradefen.Controls.MyDay.Interfaces;
using Bradefen.Controls.MyDay.WorkItems;
using Bradefen.Core.Extensions;
using Bradefen.Core.IO;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Mail.Templates;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Mail;
using Bradefen.Interfaces.Mail.Enums;
using Bradefen.Interfaces.Mail.Templates;
using Bradefen.Interfaces.MyDay;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;

namespace Bradefen.Controls.MyDay
{
    public class MyDayEmployeeOverview : DevExpress.Mvvm.ViewModelBase
    {
        private readonly IMyDayConnector _connector;
        private readonly IMyDayDialogManager _dialogManager;
        private readonly MyDayEmployeeOverviewView _view;

        public EmployeePreviewDTO Employee
        {
            get { return _employee; }
            set { SetProperty(ref _employee, value, () => Employee); }
        }

        public ObservableCollection<MyDayWorkItemViewModel> WorkItems
        {
            get { return _workItems; }
            set { SetProperty(ref _workItems, value, () => WorkItems); }
        }
        public MyDayTimeSettingsViewModel TimeSettingsViewModel
        {
            get { return _timeSettingsViewModel; }
            set { SetProperty(ref _timeSettingsViewModel, value, () => TimeSettingsViewModel); }
        }

        public MyDayFinalizedDayDTO FinalizedDay
        {
            get { return _finalizedDay; }
            set { SetProperty(ref _finalizedDay, value, () => FinalizedDay); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value, () => IsSelected); }
        }

        public bool IsShowingUneditedWorkItems
        {
            get { return _isShowingUneditedWorkItems; }
            set { SetProperty(ref _isShowingUneditedWorkItems, value, () => IsShowingUneditedWorkItems); }
        }

        public bool HasWorkItemsOutsideOfWorkTime
        {
            get { return _hasWorkItemsOutsideOfWorkTime; }
            set { SetProperty(ref _hasWorkItemsOutsideOfWorkTime, value, () => HasWorkItemsOutsideOfWorkTime); }
        }

        public bool HasWorkItemsOutsideOfDisplay
        {
            get { return _hasWorkItemsOutsideOfDisplay; }
            set { SetProperty(ref _hasWorkItemsOutsideOfDisplay, value, () => HasWorkItemsOutsideOfDisplay); }
        }

        public AsyncCommand SendMailCommand { get; }
        public DelegateCommand OpenMonthReviewCommand { get; }
        public DelegateCommand OpenEditorCommand { get; }
        public AsyncCommand LoadUneditedWorkItemsCommand { get; }
        public AsyncCommand ReloadWorkItemsCommand { get; }

        /// <summary>
        /// The date every load, mail and dialog refers to; Load replaces it with its own date
        /// argument.
        /// </summary>
        private DateTime _day;
        private EmployeePreviewDTO _employee;
        private ObservableCollection<MyDayWorkItemViewModel> _workItems;
        private MyDayFinalizedDayDTO _finalizedDay;
        private bool _isSelected;
        private bool _isShowingUneditedWorkItems;
        /// <summary>
        /// Unfiltered list of all loaded or added items. WorkItems may hold only a subset after
        /// FilterWorkItems, so the flags and duplicate checks read this list instead.
        /// </summary>
        private IList<MyDayWorkItemViewModel> _allWorkItems;
        private MyDayTimeSettingsViewModel _timeSettingsViewModel;
        private bool _hasWorkItemsOutsideOfDisplay;
        private bool _hasWorkItemsOutsideOfWorkTime;

        public MyDayEmployeeOverview(IMyDayConnector connector, IMyDayDialogManager dialogManager,
            MyDayEmployeeOverviewView view, DateTime day, EmployeePreviewDTO employee, MyDayTimeSettingsViewModel timeSettings)
        {
            _connector = connector;
            _dialogManager = dialogManager;
            TimeSettingsViewModel = timeSettings.Copy();
            // The guard skips recomputing the flags when display settings change before the first
            // Load has filled _allWorkItems.
            TimeSettingsViewModel.DisplaySettingsChanged += (sender, args) =>
            {
                if (_allWorkItems != null)
                {
                    UpdateWorkItemsOutsideofWorkTimeAndOutsideofDisplay();
                }
            };
            _view = view;
            _day = day;
            Employee = employee;
            WorkItems = new ObservableCollection<MyDayWorkItemViewModel>();
            SendMailCommand = new AsyncCommand(SendMail);
            OpenMonthReviewCommand = new DelegateCommand(OpenMonthReview);
            OpenEditorCommand = new DelegateCommand(OpenEditor);
            LoadUneditedWorkItemsCommand = new AsyncCommand(LoadUneditedWorkItems);
            ReloadWorkItemsCommand = new AsyncCommand(Reload);
        }

        public void OpenMonthReview()
        {
            _dialogManager.ShowMonthReview(new MyDayMonthReviewViewModel(_connector,
                _dialogManager, true, Employee));
        }

        public void OpenEditor()
        {
            _dialogManager.ShowMyDayEditor(new MyDayEditViewModel(_connector, _dialogManager,
                Employee.I3D, _day));
        }

        public async Task SendMail()
        {
            var settingsResponse = await _connector.GetSettings();
            var settings = settingsResponse.Result.First();
            // Net hours are the summed durations minus the summed breaks of items that have one,
            // e.g. items of 4 h and 3 h with a 0.5 h break give 6.5. Only the currently shown
            // WorkItems count, so a type filter changes the total.
            var totalWorkTime = WorkItems.Sum(f => f.Duration.TotalHours) - WorkItems.Where(f => f.BreakTime.HasValue).Sum(f => f.BreakTime.Value.TotalHours);
            var dayTextWithParameters = new MyDayTextWithParameters
            {
                Date = _day,
                Employee = Employee,
                WorkTime = (decimal)totalWorkTime,
                ExpectedWorkTime = (decimal)TimeSettingsViewModel.ExpectedWorkTime.TotalHours,
                WorkItems = WorkItems.Select(f => f.SaveToDTO()).ToList()
            };
            // The returned list's first entry is used, so an empty result throws here.
            dayTextWithParameters.LoggedInUser = (await _connector.GetLoggedInUser()).Result.First();
            var templateResult = await _connector.GetMailTemplateAsync(MailTemplateReferences.MyDay.DailySummary, Employee.BranchI3D);
            // On a failed template load, the error is shown and no mail is prepared.
            if (templateResult.Status != StatusCode.Ok)
            {
                await _dialogManager.ShowMessageBox("Fehler beim Laden der E-Mail Vorlage", templateResult.Message,
                    System.Windows.MessageBoxButton.OK);
                return;
            }

            var mailTemplate = templateResult.Result.First();
            // The same parameter object is resolved twice, first with the subject and then with
            // the body as Text, so both get identical placeholder values.
            dayTextWithParameters.Text = mailTemplate.Subject;
            var subject = await _connector.GetTextWithReplactedParameters(dayTextWithParameters);
            dayTextWithParameters.Text = mailTemplate.Body;
            var body = await _connector.GetTextWithReplactedParameters(dayTextWithParameters);
            //Dateinamen generieren
            string imageName = $"TagesRückblick{DateTime.Now:yyyyMMdd}.png";
            //Screenshot von der Timeline
            var byteArray = SaveTimeLineToFile();
            // Without a timeline control, the mail goes out without an attachment. Otherwise the
            // memory stream wraps the screenshot and stays open until SendOrShowMail has
            // completed, because the attachment reads from it.
            if (byteArray == null)
            {
                await _dialogManager.SendOrShowMail(true, subject.Result.First(), new BradefenMailBody(body.Result.First(), BradefenMailBodyType.HTML),
            new BradefenMailAddressCollection(Employee.Email), new BradefenMailAddressCollection(), new BradefenMailAddressCollection(), new BradefenMailAttachmentCollection());
                return;
            }

            //Screenshot der Mail beifügen
            using (var ms = new MemoryStream(byteArray))
            {
                //Screenshot an Mail hängen
                await _dialogManager.SendOrShowMail(true, subject.Result.First(), new BradefenMailBody(body.Result.First(), BradefenMailBodyType.HTML),
                    new BradefenMailAddressCollection(Employee.Email), new BradefenMailAddressCollection(), new BradefenMailAddressCollection(), new BradefenMailAttachmentCollection
                    {
                        Items = new List<Attachment>() {
                            new Attachment(ms, imageName),
                        }
                    });
            }


        }

        private byte[] SaveTimeLineToFile()
        {
            // The view supplies the timeline control belonging to this overview and may return
            // null.
            var timeLineControl = _view.GetTimeLineControl(this);
            if (timeLineControl == null)
            {
                return null;
            }

            // The bytes are copied out with ToArray before the temporary stream is disposed.
            using (var file = new TempFileStream())
            {
                timeLineControl.Export(file, Controls.Scheduler.MyDaySchedulerBase.ExportFileType.Png);
                return file.ToArray();
            }
        }

        public async Task Reload()
        {
            // Reloads the current employee and date and resets any filter or unedited-item view.
            await Load(this.Employee, this._day);
        }

        public async Task Load(EmployeePreviewDTO currentUser, DateTime date)
        {
            // Each load first clears the old items and leaves unedited-items mode.
            if (WorkItems != null)
            {
                WorkItems.Clear();
            }
            IsShowingUneditedWorkItems = false;
            // The filter always uses Employee.I3D. currentUser is only handed to the created item
            // view models.
            var items = await _connector.GetWorkItems(new MyDayWorkItemsFilter
            {
                EmployeeI3Ds = new List<int> { Employee.I3D },
                StarTime = date.StartOfDay(),
                EndTime = date.EndOfDay()
            });
            var finalizedDayResponse = await _connector.GetFinalizedDaysByFilter(new MyDayFinalizedDaysFilter
            {
                EmployeeI3Ds = new List<int> { Employee.I3D },
                StartDate = date.StartOfDay(),
                EndDate = date.EndOfDay()
            });
            // Stays null when the day has no finalized record.
            FinalizedDay = finalizedDayResponse.Result.FirstOrDefault();
            // Items sharing a UniqueId are collapsed to the first one, so duplicates from the
            // service appear once. All items are read-only in this overview.
            _allWorkItems = items.Result.GroupBy(f => f.UniqueId).Select(f => new MyDayWorkItemViewModel(_dialogManager,
                _connector, ReloadWorkItemsCommand,
                f.First(), currentUser, TimeSettingsViewModel, date, false)
            { IsReadOnly = true }).ToList();
            WorkItems = new ObservableCollection<MyDayWorkItemViewModel>(_allWorkItems);
            // _day is updated only after both requests succeed, so later reloads and mails use the
            // new date.
            _day = date;
            UpdateWorkItemsOutsideofWorkTimeAndOutsideofDisplay();
        }


        private async Task LoadUneditedWorkItems()
        {
            var uneditedWorkItemsResponse = await _connector.GetNewWorkItems(new MyDayWorkItemsFilter
            {
                EmployeeI3Ds = new List<int> { Employee.I3D },
                StarTime = _day.StartOfDay(),
                EndTime = _day.EndOfDay()
            });
            foreach (MyDayWorkItemDTO currentWorkItem in uneditedWorkItemsResponse.Result)
            {
                // Items already present, matched by UniqueId, are skipped, so repeated calls add
                // no duplicates.
                if (_allWorkItems.Any(f => f.WorkItem.UniqueId == currentWorkItem.UniqueId))
                {
                    continue;
                }
                AddWorkItem(new MyDayWorkItemViewModel(_dialogManager, _connector, ReloadWorkItemsCommand, currentWorkItem, Employee, TimeSettingsViewModel, _day, false)
                {
                    IsReadOnly = true
                });
            }
            // Set even when nothing new was found, so the view can tell the extra items were
            // requested.
            IsShowingUneditedWorkItems = true;
            UpdateWorkItemsOutsideofWorkTimeAndOutsideofDisplay();
        }

        public void AddWorkItem(MyDayWorkItemViewModel item)
        {
            // Added to both lists, so the item appears even if WorkItems currently holds a
            // filtered subset.
            _allWorkItems.Add(item);
            WorkItems.Add(item);
        }

        private void UpdateWorkItemsOutsideofWorkTimeAndOutsideofDisplay()
        {
            // Compares times of day only. With WorkTimeEnd 17:00, an item ending 17:30 sets the
            // first flag. The second flag is set when some item starts after DisplayEndTime.
            HasWorkItemsOutsideOfWorkTime =
                _allWorkItems.Any(f => f.EndTime.TimeOfDay > TimeSettingsViewModel.WorkTimeEnd);
            HasWorkItemsOutsideOfDisplay =
                _allWorkItems.Any(f => f.StartTime.TimeOfDay > TimeSettingsViewModel.DisplayEndTime);
        }

        public void FilterWorkItems(IList<MyDayWorkItemType> wantedTypes)
        {
            // Builds a new collection instead of changing the old one, so _allWorkItems and the
            // flags are untouched. An empty type list shows nothing.
            WorkItems = new ObservableCollection<MyDayWorkItemViewModel>(_allWorkItems.Where(f => wantedTypes.Contains(f.Type)));
        }

        public async Task ShowWorkItemBatchGeneratorView(MyDayWorkItemType type)
        {
            var vm = new MyDayWorkItemBatchGeneratorViewModel(_connector, _dialogManager, Employee,
                TimeSettingsViewModel, type, _day);
            var isSaved = await _dialogManager.ShowWorkItemBatchGenerator(vm);
            // Reloads only when the dialog reports the batch as saved.
            if (isSaved == false)
            {
                return;
            }

            await Reload();
        }
    }

    public static class MyDayHelper
    {
        public async static Task UpdateConnectedToHelpdesk(IMyDayConnector connector, IMyDayDialogManager dialogManager,
            MyDayWorkItemViewModel viewModel, int helpdeskI3D, int helpdeskTimerI3D)
        {
            // Both links are set on the DTO before saving, so the saved result includes them. A
            // missing timer makes First throw before anything is saved.
            viewModel.WorkItem.ConnectedHelpdeskI3D = helpdeskI3D;
            var helpdeskTimer = await connector.GetHelpdeskTimerByI3D(helpdeskTimerI3D);
            viewModel.WorkItem.ConnectedHelpdeskTimer = helpdeskTimer.Result.First();
            var updatedWorkItem = await connector.SaveWorkItem(viewModel.WorkItem);
            // The view model is refreshed from the server's saved copy, with the logged-in user
            // passed alongside.
            viewModel.LoadFromDTO(updatedWorkItem.Result.FirstOrDefault(), (await connector.GetLoggedInUser()).Result.FirstOrDefault());
        }
    }
}
