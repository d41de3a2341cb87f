using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.TaskManagement.Interfaces;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.CustomerAssets.Contracts;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Data.WebServices.TaskManager;
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;
using TaldaLia.Bradefen.WebServices.Entities.Notifications;
using DevExpress.Mvvm;

namespace Bradefen.Controls.TaskManagement.Views
{
    /// <summary>
    /// Summary of one task of a customer: its checklists, the tickets and history it produced,
    /// its notifications and the next execution dates.
    /// </summary>
    public class TaskSummaryViewModel : BindableBase
    {
        private readonly ITaskManagmentConnector _connector;
        private readonly ITaskManagmentDialog _dialogs;
        private readonly IMessageBoxDialog _messageBoxDialog;
        private TaskViewModel _task;
        private CustomerDTO _customer;
        private ObservableCollection<ChecklistWorkplanViewModel> _checklists;
        private ObservableCollection<HelpdeskPreviewDTO> _ticketsFromTask;
        private ObservableCollection<TaskHistoryAndHelpdeskViewModel> _historyAndHelpdesks;
        private ObservableCollection<BradefenNotificationDTO> _bradefenNotifications;
        private IList<EmployeePreviewDTO> _employees;
        private IList<DateTime> _nextExecutionDates;
        private IList<ContractDTO> _contracts;

        public bool FromContract { get; set; }
        public ContractDTO ContractDTO { get; set; }

        public TaskViewModel Task
        {
            get => _task;
            set => SetProperty(ref _task, value, nameof(Task));
        }

        public CustomerDTO Customer
        {
            get => _customer;
            set => SetProperty(ref _customer, value, nameof(Customer), () => Checklists?.ToList().ForEach(f => f.SetIsEnabled()));
        }

        public ObservableCollection<ChecklistWorkplanViewModel> Checklists { get => _checklists; set => SetProperty(ref _checklists, value, nameof(Checklists)); }
        public ObservableCollection<HelpdeskPreviewDTO> TicketsFromTask { get => _ticketsFromTask; set => SetProperty(ref _ticketsFromTask, value, nameof(TicketsFromTask)); }
        public ObservableCollection<TaskHistoryAndHelpdeskViewModel> HistoryAndHelpdesks { get => _historyAndHelpdesks; set => SetProperty(ref _historyAndHelpdesks, value, nameof(HistoryAndHelpdesks)); }
        public ObservableCollection<BradefenNotificationDTO> BradefenNotifications { get => _bradefenNotifications; set => SetProperty(ref _bradefenNotifications, value, nameof(BradefenNotifications)); }
        public IList<EmployeePreviewDTO> Employees { get => _employees; set => SetProperty(ref _employees, value, nameof(Employees)); }
        public IList<ContractDTO> Contracts { get => _contracts; set => SetProperty(ref _contracts, value, nameof(Contracts)); }
        public IList<DateTime> NextExecutionDates { get => _nextExecutionDates; set => SetProperty(ref _nextExecutionDates, value, nameof(NextExecutionDates)); }

        public HelpdeskPreviewDTO SelectedTicket { get; set; }
        public TaskHistoryAndHelpdeskViewModel SelectedHistoryEntry { get; set; }

        public AsyncCommand OpenTicketCommand { get; }
        public AsyncCommand OpenTicketFromHistoryAndTickets { get; }

        public TaskSummaryViewModel(ITaskManagmentConnector connector, ITaskManagmentDialog dialogs, IMessageBoxDialog messageBoxDialog)
        {
            _connector = connector;
            _dialogs = dialogs;
            _messageBoxDialog = messageBoxDialog;
            Checklists = new ObservableCollection<ChecklistWorkplanViewModel>();
            TicketsFromTask = new ObservableCollection<HelpdeskPreviewDTO>();
            HistoryAndHelpdesks = new ObservableCollection<TaskHistoryAndHelpdeskViewModel>();
            BradefenNotifications = new ObservableCollection<BradefenNotificationDTO>();
            OpenTicketCommand = new AsyncCommand(() => OpenTicket(SelectedTicket?.I3D));
            OpenTicketFromHistoryAndTickets = new AsyncCommand(() => OpenTicket(SelectedHistoryEntry?.Helpdesk?.I3D));
        }

        public async Task LoadSettings()
        {
            Employees = await _connector.GetAllActiveEmployeesAsync();
        }

        /// <summary>
        /// Active checklist templates, one row each, enabled by the current customer.
        /// </summary>
        public async Task LoadChecklists()
        {
            var checklists = await _connector.GetChecklistsByFilter(new BradefenChecklistFilter { IsActive = true, IsTemplate = true, WithoutChecks = true, WithoutLogs = true });
            Checklists = new ObservableCollection<ChecklistWorkplanViewModel>(checklists.Select(f => new ChecklistWorkplanViewModel(f, null, this)));
            Checklists.ToList().ForEach(f => f.SetIsEnabled());
        }

        /// <summary>
        /// The contracts of the customer the task can be tied to.
        /// </summary>
        public async Task LoadContractsAndMasterData(TaskViewModel task)
        {
            Contracts = Customer == null ? new List<ContractDTO>() : await _connector.GetContractsByCustomerI3DAsync(Customer.I3D);
        }

        public Task SetTaskData(TaskViewModel task)
        {
            Task = task;
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public void ClearTask()
        {
            Task = null;
            TicketsFromTask.Clear();
            HistoryAndHelpdesks.Clear();
            BradefenNotifications.Clear();
            NextExecutionDates = null;
        }

        public bool CheckIsValid()
        {
            return Task != null && Customer != null && !string.IsNullOrWhiteSpace(Task.Name);
        }

        public async Task CreateTask()
        {
            Task.OriginalItem.Name = Task.Name;
            await _connector.SaveOrUpdateTask(Task.OriginalItem);
        }

        public async Task DeleteTask()
        {
            Task.OriginalItem.Status = ProjectStatus.Deleted;
            await _connector.SaveOrUpdateTask(Task.OriginalItem);
        }

        public async Task RestoreTask()
        {
            Task.OriginalItem.Status = ProjectStatus.Open;
            await _connector.SaveOrUpdateTask(Task.OriginalItem);
        }

        /// <summary>
        /// Tickets the task's executions created.
        /// </summary>
        public async Task LoadTicketsFromTask()
        {
            TicketsFromTask.Clear();
            if (Task == null || Task.IsNew)
            {
                return;
            }
            var history = await _connector.GetTaskExecutedAtByI3D(Task.OriginalItem.I3D);
            foreach (var entry in history.Where(f => f.TicketI3D != 0))
            {
                var ticket = await _connector.GetTicketAndPromptUnlock(entry.TicketI3D);
                if (ticket != null)
                {
                    TicketsFromTask.Add(new HelpdeskPreviewDTO { I3D = entry.TicketI3D });
                }
            }
        }

        /// <summary>
        /// Every execution of the task, with the ticket it created when that ticket is loaded.
        /// </summary>
        public async Task LoadHistoryAndTickets()
        {
            HistoryAndHelpdesks.Clear();
            if (Task == null || Task.IsNew)
            {
                return;
            }
            var history = await _connector.GetTaskExecutedAtByI3D(Task.OriginalItem.I3D);
            foreach (var entry in history)
            {
                HistoryAndHelpdesks.Add(new TaskHistoryAndHelpdeskViewModel(entry, TicketsFromTask.FirstOrDefault(f => f.I3D == entry.TicketI3D)));
            }
        }

        public async Task LoadBradefenNotifications()
        {
            BradefenNotifications.Clear();
            if (Task == null || Task.IsNew)
            {
                return;
            }
            BradefenNotifications = new ObservableCollection<BradefenNotificationDTO>(await _connector.LoadBradefenNotification(Task.OriginalItem.I3D));
        }

        /// <summary>
        /// The next five dates the task will run, as a hint below the recurrence.
        /// </summary>
        public async Task LoadNextExecutionDatesForHint()
        {
            if (Task?.OriginalItem?.Recurrence == null)
            {
                NextExecutionDates = null;
                return;
            }
            NextExecutionDates = await _connector.GetTaskNextExecutionDates(Task.OriginalItem.I3D, Task.OriginalItem.Recurrence, 5);
        }

        public void OpenChecklist(int checklistI3D)
        {
            _dialogs.OpenChecklistConfiguration(checklistI3D);
        }

        private async Task OpenTicket(int? helpdeskI3D)
        {
            if (!helpdeskI3D.HasValue)
            {
                return;
            }
            var helpdesk = await _connector.GetTicketAndPromptUnlock(helpdeskI3D.Value);
            if (helpdesk != null)
            {
                _dialogs.OpenTicket(helpdesk);
            }
        }
    }
}
