/*
 * Drives a task list that runs on its own, inside a contract view or inside a customer (CRM) view;
 * the EmbeddedSource set by the constructor decides which load, refresh and create path runs. Each
 * load clears the list, fetches Helpdesk tasks filtered by TaskStatus and by the contract or
 * customer, wraps them in TaskViewModel, and builds a new TaskSummaryViewModel. The selected
 * task's details, saving, deleting and restoring are all passed on to that summary, and delete and
 * restore then reload the list. New tasks stay local, flagged IsNew, until the summary saves them.
 */
using Bradefen.BusinessLogic.TaskManager;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.TaskManagement.Interfaces;
using Bradefen.Controls.TaskManagement.Views;
using Bradefen.Core.Extensions;
using Bradefen.Core.Utils;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.Sales.CustomerAssets.Contracts;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.TaskManager;
using Bradefen.Data.WebServices.TaskManager.Actions;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Bradefen.Controls.TaskManagement
{
    public class TaskManagmentViewModel : BindableBase
    {
        private readonly ITaskManagmentConnector _connector;
        private readonly ITaskManagmentDialog _connectorDialogs;
        private readonly IMessageBoxDialog _messageBoxDialog;
        /// <summary>
        /// Status filter sent with every GetTasks call; when it is Open, LoadAllTasks also retires
        /// recurring tasks that have run out.
        /// </summary>
        private ProjectStatus _taskStatus;
        private TaskViewModel _selectedTask;
        private ObservableCollection<TaskViewModel> _tasks;
        private bool _isLoading;
        private TaskSummaryViewModel _taskSummaryViewModel;
        /// <summary>
        /// Only LoadAllTasks fetches this, so in contract or CRM mode it keeps whatever value it
        /// last had.
        /// </summary>
        private GlobalCustomerSettingsDTO _globalCustomerSettings;
        /// <summary>
        /// Set only by the constructors; Load and CreateTask switch on it to pick their path.
        /// </summary>
        public EmbeddedSource EmbeddedSource { get; private set; }
        public ProjectStatus TaskStatus
        {
            get { return _taskStatus; }
            set
            {
                // Changing the status filter reloads the list.
                if (SetProperty(ref _taskStatus, value))
                    Load();
            }
        }
        public GlobalCustomerSettingsDTO GlobalCustomerSettings
        {
            get
            {
                return _globalCustomerSettings;
            }

            set
            {
                SetProperty(ref _globalCustomerSettings, value);
            }
        }
        public TaskViewModel SelectedTask
        {
            get { return _selectedTask; }
            set { SetProperty(ref _selectedTask, value); }
        }
        public ObservableCollection<TaskViewModel> Tasks
        {
            get { return _tasks; }
            set { SetProperty(ref _tasks, value); }
        }
        public bool IsLoading
        {
            get { return _isLoading; }
            set { SetProperty(ref _isLoading, value); }
        }

        /// <summary>
        /// Filled by LoadFromContract and copied into tasks created in contract mode; stays null
        /// until that load has run.
        /// </summary>
        public ContractDTO ContractTaskWizardContractDTO { get; private set; }

        public TaskSummaryViewModel TaskSummaryViewModel
        {
            get { return _taskSummaryViewModel; }
            set { SetProperty(ref _taskSummaryViewModel, value); }
        }
        public int? ContractI3D { get; private set; }
        public CustomerDTO ContractCustomer { get; private set; }
        /// <summary>
        /// LoadFromCustomer does nothing until this has a value, and CRM task creation falls back
        /// to it when the summary has no customer.
        /// </summary>
        public int? CustomerI3D { get; set; }
        public DelegateCommand EditTaskCommand { get; set; }
        public AsyncCommand CreateTaskCommand { get; set; }
        public AsyncCommand CloseTaskCommand { get; set; }
        public AsyncCommand SaveTaskCommand { get; set; }
        public AsyncCommand RefreshCommand { get; set; }
        public ICommand OpenChecklistenCommand { get; set; }

        public AsyncCommand DeleteTaskCommand { get; set; }
        public AsyncCommand RestoreTaskCommand { get; set; }
        public ICommand ExecuteSelectedTaskCommand { get; set; }
        /// <summary>
        /// Edit, Delete and Restore are enabled only while a task is selected, and Save also needs
        /// a valid summary. RefreshCommand is Load here, and the other constructors replace it
        /// after this body has run.
        /// </summary>
        public TaskManagmentViewModel(ITaskManagmentConnector connector, ITaskManagmentDialog connectorDialogs, IMessageBoxDialog messageBoxDialog)
        {
            _connector = connector;
            _connectorDialogs = connectorDialogs;
            _messageBoxDialog = messageBoxDialog;
            Tasks = new ObservableCollection<TaskViewModel>();
            CreateTaskCommand = new AsyncCommand(CreateTask);
            EditTaskCommand = new DelegateCommand(EditTask, CanEditTask);
            DeleteTaskCommand = new AsyncCommand(DeleteTask, CanEditTask);
            RestoreTaskCommand = new AsyncCommand(RestoreTask, CanEditTask);
            RefreshCommand = new AsyncCommand(Load);
            SaveTaskCommand = new AsyncCommand(SaveTask, CheckSave);
            CloseTaskCommand = new AsyncCommand(CloseTask, () => SelectedTask != null);
            OpenChecklistenCommand = new DelegateCommand(OpenChecklisten);
            ExecuteSelectedTaskCommand = new AsyncCommand(ExecuteTasks);
            // Open is already the field's default, so this sets nothing and starts no load.
            TaskStatus = ProjectStatus.Open;
            EmbeddedSource = EmbeddedSource.None;
        }
        public TaskManagmentViewModel(ITaskManagmentConnector connector, ITaskManagmentDialog connectorDialogs, IMessageBoxDialog messageBoxDialog, EmbeddedSource embeddedSource, int? contractI3D, CustomerDTO customer) : this(connector, connectorDialogs, messageBoxDialog)
        {
            EmbeddedSource = embeddedSource;

            // A contract id of 0 is stored as null, so LoadFromContractCommandMethod skips loading
            // just as it does when no id is given.
            ContractI3D = contractI3D == 0 ? null : contractI3D;

            ContractCustomer = customer;
            // Refresh goes through the guard method, which loads only when both the contract id
            // and the customer are known.
            RefreshCommand = new AsyncCommand(LoadFromContractCommandMethod);
        }

        public TaskManagmentViewModel(ITaskManagmentConnector connector, ITaskManagmentDialog connectorDialogs, IMessageBoxDialog messageBoxDialog, EmbeddedSource embeddedSource) : this(connector, connectorDialogs, messageBoxDialog)
        {
            EmbeddedSource = embeddedSource;
            // CRM refreshes by customer; any other source refreshes through Load, which for
            // Contract still reaches the contract path.
            if (embeddedSource == EmbeddedSource.CRM)
                RefreshCommand = new AsyncCommand(LoadFromCustomer);
            else
                RefreshCommand = new AsyncCommand(Load);
        }

        /// <summary>
        /// Hands the stored contract values to LoadFromContract and returns without loading when
        /// either one is missing.
        /// </summary>
        private async Task LoadFromContractCommandMethod()
        {
            if (ContractI3D.HasValue && ContractCustomer != null)
            {
                await LoadFromContract((int)ContractI3D, ContractCustomer);
            }
        }

        public async Task LoadFromCustomer()
        {
            if (!CustomerI3D.HasValue || EmbeddedSource != EmbeddedSource.CRM)
                return;
            using (DisposableFlag.Set(f => IsLoading = f))
            {
                // The list and the old summary's task are cleared before the summary is replaced
                // below, so nothing from an earlier load stays on screen.
                Tasks.Clear();
                ClearSelectedTask();

                // Helpdesk tasks for one customer and the current status filter; a null Result
                // leaves the list empty.
                PagingList<TaskManagementTaskDTO> result = await _connector.GetTasks(new GetTasksFilter() { Type = TaskManagementActionType.Helpdesk, Status = TaskStatus, CustomerI3Ds = new[] { (int)CustomerI3D } });
                if (result.Result != null)
                    Tasks.AddRange(result.Result.Select(f => new TaskViewModel(f)));

                // A new summary is built on every load, and its customer is assigned before
                // settings and then checklists are loaded.
                TaskSummaryViewModel = new TaskSummaryViewModel(_connector, _connectorDialogs, _messageBoxDialog);
                var customer = await _connector.GetCustomerByI3DAsync((int)CustomerI3D);
                TaskSummaryViewModel.Customer = customer;
                await TaskSummaryViewModel.LoadSettings();
                await TaskSummaryViewModel.LoadChecklists();
            }
        }

        private void OpenChecklisten()
        {
            _connectorDialogs.OpenChecklistConfiguration();
        }

        /// <summary>
        /// Unsaved new tasks are dropped from the list. Saved tasks are re-selected and their
        /// details reloaded, which replaces what the summary showed. Selection is cleared before
        /// the removal, so SelectedTask never points at a task that is no longer in Tasks.
        /// </summary>
        private async Task CloseTask()
        {
            if (SelectedTask.IsNew)
            {
                var TaskToRemove = SelectedTask;
                SelectedTask = null;
                Tasks.Remove(TaskToRemove);
            }
            else
            {
                ResetTask();
                await LoadSelectedTask();
            }
        }

        private bool CheckSave()
        {
            if (SelectedTask == null)
                return false;
            if (TaskSummaryViewModel == null)
                return false;
            return TaskSummaryViewModel.CheckIsValid();
        }

        /// <summary>
        /// The summary's CreateTask is called whether the task is new or existing. The list is not
        /// reloaded; ResetTask only raises the selection change again.
        /// </summary>
        private async Task SaveTask()
        {
            if (SelectedTask != null)
            {
                await TaskSummaryViewModel.CreateTask();
                ResetTask();
            }
        }

        /// <summary>
        /// The contract id and customer are stored before the guard, so they are kept even when the
        /// method returns early because the source is not Contract.
        /// </summary>
        public async Task LoadFromContract(int contractI3D, CustomerDTO customer)
        {
            ContractI3D = contractI3D;
            ContractCustomer = customer;

            if (!ContractI3D.HasValue || ContractCustomer == null || EmbeddedSource != EmbeddedSource.Contract)
                return;

            IsLoading = true;
            Tasks.Clear();
            ClearSelectedTask();

            PagingList<TaskManagementTaskDTO> result = await _connector.GetTasks(new GetTasksFilter() { Type = TaskManagementActionType.Helpdesk, ContractI3Ds = new[] { (int)ContractI3D }, Status = TaskStatus });
            if (result.Result != null)
                Tasks.AddRange(result.Result.Select(f => new TaskViewModel(f)));

            // Fetched after the task list and shared by the summary and by CreateTask in contract
            // mode.
            ContractTaskWizardContractDTO = await _connector.GetContractByI3D((int)ContractI3D);

            TaskSummaryViewModel = new TaskSummaryViewModel(_connector, _connectorDialogs, _messageBoxDialog);
            // The FromContract flag, customer and contract are all set on the summary before its
            // settings and checklists load.
            TaskSummaryViewModel.FromContract = true;
            TaskSummaryViewModel.Customer = ContractCustomer;
            TaskSummaryViewModel.ContractDTO = ContractTaskWizardContractDTO;
            await TaskSummaryViewModel.LoadSettings();
            await TaskSummaryViewModel.LoadChecklists();
            IsLoading = false;
        }

        /// <summary>
        /// Routes to the loader for the current source; an unknown source loads nothing.
        /// </summary>
        public async Task Load()
        {
            switch (EmbeddedSource)
            {
                case EmbeddedSource.None:
                    await LoadAllTasks();
                    break;
                case EmbeddedSource.Contract:
                    await LoadFromContractCommandMethod();
                    break;
                case EmbeddedSource.CRM:
                    await LoadFromCustomer();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The finally block resets IsLoading even when one of the connector calls throws.
        /// </summary>
        private async Task LoadAllTasks()
        {
            try
            {
                IsLoading = true;
                GlobalCustomerSettings = await _connector.GetGlobalCustomerSettings();

                Tasks.Clear();
                ClearSelectedTask();
                var result = await _connector.GetTasks(new GetTasksFilter() { Type = TaskManagementActionType.Helpdesk, Status = TaskStatus });
                var manager = result.Result;
                // Only Open lists go through CheckTaskState, which may save status changes to the
                // server before the tasks are shown.
                if (TaskStatus == ProjectStatus.Open)
                    manager = await CheckTaskState(manager.ToList());

                Tasks.AddRange(manager.Select(f => new TaskViewModel(f)));
                TaskSummaryViewModel = new TaskSummaryViewModel(_connector, _connectorDialogs, _messageBoxDialog);
                await TaskSummaryViewModel.LoadSettings();
                await TaskSummaryViewModel.LoadChecklists();
            }
            finally
            {
                IsLoading = false;
            }
        }
        /// <summary>
        /// A task is marked Finished and saved, one call per task, when its recurrence end time has
        /// passed or when its planned count is reached. For example, NumberOfRecurrence 5 with
        /// CountOfRecurrence 5 gives 5 &lt;= 5, so it finishes; with CountOfRecurrence null the
        /// count is taken as 0, so only a NumberOfRecurrence of 0 or less finishes it.
        /// </summary>
        public async Task<List<TaskManagementTaskDTO>> CheckTaskState(List<TaskManagementTaskDTO> tasks)
        {
            foreach (var item in tasks)
            {
                if (item.Recurrence.EndTime < DateTime.Now || (item.Recurrence.NumberOfRecurrence != null && item.Recurrence.NumberOfRecurrence <= (item.Recurrence.CountOfRecurrence ?? 0)))
                {
                    item.Status = ProjectStatus.Finished;
                    await _connector.SaveOrUpdateTask(item);
                }
            }
            // Returns a new list holding only Open tasks, so tasks finished above, and any that
            // arrived with another status, are left out.
            return tasks.Where(x => x.Status == ProjectStatus.Open).ToList();
        }
        public async Task LoadSelectedTask()
        {
            ClearSelectedTask();
            await LoadTaskDetails();
        }

        /// <summary>
        /// Does nothing before the first load, while there is no summary yet.
        /// </summary>
        public void ClearSelectedTask()
        {
            TaskSummaryViewModel?.ClearTask();
        }

        /// <summary>
        /// Contracts and master data load only when a task is selected. SetTaskData comes next,
        /// then three loads that do not depend on each other run together, and the next-execution
        /// hint is loaded last.
        /// </summary>
        private async Task LoadTaskDetails()
        {
            if (SelectedTask != null && TaskSummaryViewModel != null)
            {
                await TaskSummaryViewModel.LoadContractsAndMasterData(SelectedTask);
            }
            await TaskSummaryViewModel?.SetTaskData(SelectedTask);

            await Task.WhenAll(TaskSummaryViewModel?.LoadTicketsFromTask(),
                               TaskSummaryViewModel?.LoadHistoryAndTickets(),
                               TaskSummaryViewModel?.LoadBradefenNotifications());

            await TaskSummaryViewModel.LoadNextExecutionDatesForHint();
        }

        /// <summary>
        /// Builds a new task locally for the current source; nothing is sent to the server here. It
        /// returns without adding anything when the search dialog is cancelled, nothing is
        /// selected, or the source is unknown.
        /// </summary>
        private async Task CreateTask()
        {
            TaskViewModel newTask;
            switch (EmbeddedSource)
            {
                case EmbeddedSource.None:
                    var viewModel = new SearchAccountViewModel(_connector);
                    var result = _connectorDialogs.ShowSearchAccountView(viewModel);
                    if (result == false)
                        return;
                    if (viewModel.SelectedAccounts != null && viewModel.SelectedAccounts.Count != 0)
                    {
                        var account = viewModel.SelectedAccounts.FirstOrDefault();

                        // Only the first selected account is used, and its CustomerNumber is taken
                        // as the customer I3D.
                        var customer = await _connector.GetCustomerByI3DAsync((int)account?.CustomerNumber);
                        var emp = new TaskManagementTaskDTO()
                        {
                            CreatedDate = DateTime.Now,
                            CreatedBy = await _connector.GetCurrentUser()
                        };

                        emp.Action = new TaskManagementHelpdeskActionDTO()
                        {
                            Customer = customer,
                            ContactPersonOldReferenceI3D = viewModel.SelectedAccounts?.FirstOrDefault()?.AddressContactOldReferenceI3D ?? 0,
                        };
                        newTask = new TaskViewModel(emp);
                    }
                    else
                        return;
                    break;
                case EmbeddedSource.Contract:
                    var newEmp = new TaskManagementTaskDTO()
                    {
                        CreatedDate = DateTime.Now,
                        CreatedBy = await _connector.GetCurrentUser()
                    };
                    // Prefilled with the contract fetched by LoadFromContract, which is null if
                    // that load has not run.
                    newEmp.Action = new TaskManagementHelpdeskActionDTO() { Contract = ContractTaskWizardContractDTO, Customer = ContractCustomer };
                    newTask = new TaskViewModel(newEmp);
                    break;
                case EmbeddedSource.CRM:
                    CustomerPreviewDTO customerIfRefresh;
                    // Reuses the summary's customer and fetches one by CustomerI3D only when there
                    // is no summary or it has no customer yet.
                    if (TaskSummaryViewModel?.Customer == null)
                        customerIfRefresh = await _connector.GetCustomerByI3DAsync((int)CustomerI3D);
                    else
                        customerIfRefresh = TaskSummaryViewModel.Customer;
                    var employee = new TaskManagementTaskDTO()
                    {
                        CreatedDate = DateTime.Now,
                        CreatedBy = await _connector.GetCurrentUser()
                    };
                    employee.Action = new TaskManagementHelpdeskActionDTO() { Customer = customerIfRefresh };
                    newTask = new TaskViewModel(employee);
                    break;
                default:
                    return;
            }
            // IsNew makes Close and Delete remove the task locally, and makes ExecuteTasks skip
            // it.
            newTask.IsNew = true;
            Tasks.Add(newTask);
            SelectedTask = newTask;
        }

        /// <summary>
        /// Shared by the Edit, Delete and Restore commands.
        /// </summary>
        private bool CanEditTask()
        {
            if (SelectedTask == null)
                return false;
            return true;
        }

        /// <summary>
        /// Editing changes no data; it only raises the selection change again for the same task.
        /// </summary>
        private void EditTask()
        {
            ResetTask();
        }
        /// <summary>
        /// Unsaved tasks are just removed from the list; saved ones are deleted through the summary
        /// and then the list is reloaded for the current source.
        /// </summary>
        private async Task DeleteTask()
        {
            if (SelectedTask.IsNew)
            {
                await CloseTask();
            }
            else
            {
                await TaskSummaryViewModel.DeleteTask();
                await Load();
            }
        }
        /// <summary>
        /// Restores through the summary, then reloads so the list follows the current status filter
        /// again.
        /// </summary>
        private async Task RestoreTask()
        {
            await TaskSummaryViewModel.RestoreTask();
            await Load();
        }

        /// <summary>
        /// BindableBase.SetProperty ignores a value equal to the current one, so setting null first
        /// makes both assignments raise PropertyChanged for the same task.
        /// </summary>
        private void ResetTask()
        {
            TaskViewModel t = SelectedTask;
            SelectedTask = null;
            SelectedTask = t;
        }

        /// <summary>
        /// Does nothing on an empty list; otherwise the history is loaded while IsLoading is set,
        /// before the dialog opens.
        /// </summary>
        private async Task ExecuteTasks()
        {
            if (Tasks.Count == 0)
                return;

            IsLoading = true;
            // Only saved tasks are passed on, since new ones have no history on the server.
            var viewModel = new NotExecutedTasksDialogViewModel(_connector, Tasks.Where(f => !f.IsNew));
            await viewModel.LoadAllHistory();


            IsLoading = false;

            // The dialog opens after IsLoading is cleared, so the loading state is not shown
            // behind it.
            _connectorDialogs.ShowNotExecutedTasksDialogView(viewModel);
        }
    }
}
