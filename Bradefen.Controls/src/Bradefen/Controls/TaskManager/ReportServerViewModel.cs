/*
 * Lists the scheduled report-mail tasks and lets the user create, edit, save, delete and test-run
 * them through the connector, with confirmations going through the dialogs object. CreateAsync
 * builds the instance and awaits a first Refresh. Refresh loads mail settings, employees, the
 * reports of one fixed group and the enabled report tasks, then wraps each task in a
 * TaskViewModel. Tasks for the same customer share one contact-person lookup through a cache that
 * is emptied on each refresh. The commands act on SelectedTask, and each longer operation runs
 * inside a this.Loading scope that feeds the explicitly implemented IsLoading and LoadingMessage
 * properties.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.BusinessLogic.TaskManager;
using Bradefen.Controls.Loading;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.Resources;
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Mail;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.TaskManager;
using Bradefen.Data.WebServices.TaskManager.Actions;
using Bradefen.Data.WebServices.TaskManager.Recurrence;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Mvvm;

namespace Bradefen.Controls.TaskManager
{
    public class ReportServerViewModel : BindableBase, IViewModelWithLoading
    {
        /// <summary>
        /// Group identifier passed to GetReportsFromGroup in Refresh; only reports of this group
        /// can be picked for a task.
        /// </summary>
        private const string ReportGroupGuid = "48FF5AAD-266C-4466-B867-BCB82BDAD506";

        private readonly IReportServerConnector _connector;
        private readonly IReportServerDialogs _dialogs;
        /// <summary>
        /// Holds the pending lookup task per customer number rather than its result, so concurrent
        /// requests for the same customer during Refresh await one shared call.
        /// </summary>
        private readonly ConcurrentDictionary<int, Task<IList<AddressContactDTO>>> _contactPersonCache;

        private TaskViewModel _selectedTask;
        private MailSettingsDTO _mailSettings;
        private IList<EmployeePreviewDTO> _employees;
        private IList<ReportInfoDTO> _reports;

        public BradefenObservableCollection<TaskViewModel> Tasks { get; }

        public TaskViewModel SelectedTask
        {
            get => _selectedTask;
            set => SetProperty(ref _selectedTask, value);
        }

        public MailSettingsDTO MailSettings
        {
            get => _mailSettings;
            // The change notification is raised under the property name MailSettings.
            set => SetProperty(ref _mailSettings, value, nameof(MailSettings));
        }

        public AsyncCommand RefreshCommand { get; }

        public AsyncCommand NewCommand { get; }

        public AsyncCommand SaveCommand { get; }

        public AsyncCommand DeleteCommand { get; }

        public DelegateCommand ShowReportManagementCommand { get; }

        public AsyncCommand ExecuteTestCommand { get; }

        /// <summary>
        /// The constructor is private, so this factory is the only way to get an instance, and it
        /// hands out only a fully loaded one; an exception from Refresh reaches the caller.
        /// </summary>
        public static async Task<ReportServerViewModel> CreateAsync(IReportServerConnector connector, IReportServerDialogs dialogs)
        {
            var viewModel = new ReportServerViewModel(connector, dialogs);
            await viewModel.Refresh();
            return viewModel;
        }

        private ReportServerViewModel(IReportServerConnector connector, IReportServerDialogs dialogs)
        {
            Guard.NotNull(connector, nameof(connector));
            Guard.NotNull(dialogs, nameof(dialogs));

            _connector = connector;
            _dialogs = dialogs;
            _contactPersonCache = new ConcurrentDictionary<int, Task<IList<AddressContactDTO>>>();
            Tasks = new BradefenObservableCollection<TaskViewModel>();
            RefreshCommand = new AsyncCommand(Refresh);
            NewCommand = new AsyncCommand(New);
            SaveCommand = new AsyncCommand(Save, () => CanSave(), null);
            DeleteCommand = new AsyncCommand(Delete, () => CanDelete(), null);
            ShowReportManagementCommand = new DelegateCommand(ShowReportManagement);
            // ExecuteTest reads SelectedTask without a null check and depends on this guard.
            ExecuteTestCommand = new AsyncCommand(ExecuteTest, () => SelectedTask != null, null);
        }

        private async Task Refresh()
        {
            using (this.Loading(LocalizedStrings.ReportServerViewModel_Refresh_LadeEMails))
            {
                // Unsaved changes in any task trigger the prompt; declining returns before
                // anything is reloaded, leaving the list and selection as they were.
                if (Tasks.Any(f => f.HasChanges) && !_dialogs.ReallyRefreshAndThrowAwayChanges())
                {
                    return;
                }

                MailSettings = await _connector.GetMailSettings();
                _employees = await _connector.GetAllEmployees();

                var reports = await _connector.GetReportsFromGroup(ReportGroupGuid);
                // Keeps the first report per I3D; for example, reports with I3D 5, 5 and 7 become
                // two entries, 5 and 7.
                _reports = reports.GroupBy(f => f.I3D).Select(f => f.First()).ToList();

                var tasks = await _connector.GetTasks(1, int.MaxValue, new GetTasksFilter
                {
                    Type = TaskManagementActionType.Report,
                    Status = ProjectStatus.Enabled,
                });

                // Cleared before the view models are built so contact persons are fetched fresh on
                // every refresh, while still being shared within this one.
                ClearContactPersonCache();

                // Captured before the list is replaced, so the selection can be restored by
                // identity rather than by object reference.
                var previouslySelectedTaskI3D = SelectedTask?.GetUpdatedModel().I3D;
                // ToList starts every lookup at once; the cast depends on the Report type filter
                // above and throws InvalidCastException for any other action type.
                var viewModelTasks = tasks.Select(async f =>
                {
                    var contactPersons = await GetContactPersons(((TaskManagementReportActionDTO)f.Action).Customer.I3D);

                    return new TaskViewModel(f, contactPersons, _employees, _reports);
                }).ToList();

                // Awaiting all of them first means reading Result below cannot block; if any
                // lookup fails, the exception propagates and Tasks is left unchanged.
                await Task.WhenAll(viewModelTasks);

                Tasks.ReplaceAllWith(viewModelTasks.Select(f => f.Result));

                // With no previous selection the I3D is null, no task matches, and the first task
                // is chosen; an empty list gives null.
                SelectedTask = Tasks.FirstOrDefault(f => f.GetUpdatedModel().I3D == previouslySelectedTaskI3D) ?? Tasks.FirstOrDefault();
            }
        }

        private async Task New()
        {
            using (this.Loading(LocalizedStrings.NeueEMail))
            {
                var viewModel = new SearchAccountViewModel(_connector);
                if (!_dialogs.ShowSearchAccountView(viewModel))
                {
                    return;
                }

                // First() and CustomerNumber.Value both assume the dialog confirmed at least one
                // account with a customer number; otherwise they throw.
                var customer = viewModel.SelectedAccounts.First();
                // The new task exists only in the local list until Save; its I3D is never set
                // here, which is what Delete checks for unsaved tasks.
                var task = new TaskManagementTaskDTO
                {
                    Name = LocalizedStrings.NeueEMail,
                    Description = LocalizedStrings.ReportServerViewModel_New_IhreBeschreibung,
                    Status = ProjectStatus.Enabled,
                    Recurrence = new TaskManagementDailyRecurrenceDTO
                    {
                        ExecuteDaysBefore = 0,
                        AppointmentStart = DateTime.Today,
                        StartTime = DateTime.Today,
                        EveryWeekday = true
                    },
                    Action = new TaskManagementReportActionDTO
                    {
                        Customer = new CustomerPreviewDTO
                        {
                            I3D = customer.CustomerNumber.Value,
                            Name = customer.AccountName
                        },
                        MailReceiver = new List<TaskManagementActionCustomerMailRecipientDTO>(),
                        MailSubject = LocalizedStrings.ReportServerViewModel_New_IhrBetreff,
                        MailBodyAsRtf = "",
                        Reports = new List<TaskManagementActionReportDTO>()
                    },
                    CreatedDate = DateTime.Now,
                    ChangedDate = DateTime.Now
                };

                var contactPersons = await GetContactPersons(customer.CustomerNumber.Value);
                var taskViewModel = new TaskViewModel(task, contactPersons, _employees, _reports);
                Tasks.Add(taskViewModel);
                SelectedTask = taskViewModel;
            }
        }

        private bool CanSave()
        {
            // A task with recurrence validation errors cannot be saved even if it has changes.
            return SelectedTask != null && SelectedTask.HasChanges && !SelectedTask.RecurrenceViewModel.HasErrors;
        }

        private async Task Save()
        {
            // Checked again because the command can be executed without its CanExecute having been
            // consulted.
            if (!CanSave())
            {
                return;
            }

            // Missing recipients or reports only produce a warning; the user can still choose to
            // save.
            if (SelectedTask.MailRecipients.Count == 0 && !_dialogs.ShowNoRecipientsWarning())
            {
                return;
            }

            if (SelectedTask.SelectedReports.Count == 0 && !_dialogs.ShowNoReportWarning())
            {
                return;
            }

            using (this.Loading(LocalizedStrings.ReportServerViewModel_Save_SpeichereEMail))
            {
                // Held in a local so a selection change during the await still updates the task
                // that was actually saved.
                var selected = SelectedTask;
                var model = selected.GetUpdatedModel();
                var updatedTask = await _connector.SaveTask(model);

                selected.UpdateAfterSave(updatedTask);
            }
        }

        private bool CanDelete()
        {
            return SelectedTask != null;
        }

        private async Task Delete()
        {
            if (!CanDelete())
            {
                return;
            }

            using (this.Loading(LocalizedStrings.ReportServerViewModel_Delete_EMailLöschen))
            {
                var selected = SelectedTask;
                if (!_dialogs.ReallyDeleteTask(selected))
                {
                    return;
                }
                var taskDto = selected.GetUpdatedModel();
                // An I3D of 0 marks a task that was never stored, so it is only removed locally; a
                // stored task is kept on the server with status Deleted.
                if (taskDto.I3D != 0)
                {
                    taskDto.Status = ProjectStatus.Deleted;
                    await _connector.SaveTask(taskDto);
                }

                // Removes the task from the list and selects the item that the collection reports
                // as next.
                SelectedTask = Tasks.RemoveAndGetNextSelectedItem(selected);
            }
        }

        private void ShowReportManagement()
        {
            _dialogs.ShowReportManagement();
        }

        private async Task ExecuteTest()
        {
            // The test runs the stored version by its I3D, so unsaved edits would not be part of
            // the test.
            if (SelectedTask.HasChanges)
            {
                _dialogs.PleaseSaveBeforeTesting();
                return;
            }

            if (_dialogs.ShowTestConfirmation())
            {
                try
                {
                    // Any exception from the test run is shown through TestFailed instead of
                    // propagating out of the command.
                    await _connector.TestTaskNow(SelectedTask.GetUpdatedModel().I3D);
                    _dialogs.TestSuccess();
                }
                catch (Exception e)
                {
                    _dialogs.TestFailed(e);
                }
            }
        }

        private async Task<IList<AddressContactDTO>> GetContactPersons(int customerI3D)
        {
            // ConcurrentDictionary.GetOrAdd may run the factory more than once under a race, but
            // only one stored task is returned to every caller.
            return await _contactPersonCache.GetOrAdd(customerI3D, c => _connector.GetCustomerContactPersons(c));
        }

        private void ClearContactPersonCache()
        {
            _contactPersonCache.Clear();
        }

        /// <summary>
        /// Backed by BindableBase's expression-keyed property storage, so changes raise
        /// notifications while staying hidden from the public surface.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            get { return GetProperty(() => ((IViewModelWithLoading)this).IsLoading); }
            set { SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value); }
        }

        string IViewModelWithLoading.LoadingMessage
        {
            get { return GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage); }
            set { SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value); }
        }
    }
}
