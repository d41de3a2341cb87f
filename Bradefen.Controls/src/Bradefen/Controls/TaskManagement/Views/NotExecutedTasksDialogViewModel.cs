/*
 * Backs a dialog that lists tasks with their last execution time and runs the selected ones
 * immediately. RefreshCommand reloads each task's execution history through the connector.
 * ExecuteSelectedTaskCommand executes every task in SelectedTasks one after another, then reloads
 * the history. IsLoading is true while either command runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradefen.Controls.TaskManagement.Interfaces;
using DevExpress.Mvvm;

namespace Bradefen.Controls.TaskManagement.Views;

public class NotExecutedTasksDialogViewModel : Bradefen.Controls.Entities.ViewModelBase
{
    private readonly ITaskManagmentConnector _connector;

    private ObservableCollection<TaskViewModel> _tasks;

    private ObservableCollection<TaskViewModel> _selectedTasks;

    private bool _isLoading;

    private DateTime _today;

    public string DialogTitle => "Jetzt Ausführen";

    public int MinWidth => 900;

    public int MinHeight => 450;

    public ObservableCollection<TaskViewModel> Tasks
    {
        get => _tasks;
        set => SetProperty(ref _tasks, value, nameof(Tasks));
    }

    public ObservableCollection<TaskViewModel> SelectedTasks
    {
        get => _selectedTasks;
        set => SetProperty(ref _selectedTasks, value, nameof(SelectedTasks));
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value, nameof(IsLoading));
    }

    public DateTime Today
    {
        get => _today;
        set => SetProperty(ref _today, value, nameof(Today));
    }

    public ICommand ExecuteSelectedTaskCommand { get; set; }

    public ICommand RefreshCommand { get; set; }

    public NotExecutedTasksDialogViewModel(ITaskManagmentConnector connector, IEnumerable<TaskViewModel> tasks)
    {
        _connector = connector;
        Tasks = new ObservableCollection<TaskViewModel>(tasks);
        SelectedTasks = new ObservableCollection<TaskViewModel>();
        // Today is captured once, when the dialog is built, and is not refreshed afterwards.
        Today = DateTime.Today;
        ExecuteSelectedTaskCommand = new AsyncCommand(ExecuteSelectedTasks);
        RefreshCommand = new AsyncCommand(LoadAllHistory);
    }

    public async Task LoadAllHistory()
    {
        try
        {
            IsLoading = true;
            foreach (TaskViewModel task in Tasks)
            {
                // Calls run one at a time in task order, keyed by the action's I3D. The first
                // returned entry supplies ExecutedAt, and an empty result sets LastExecutedTime to
                // null. An exception ends the loop, leaves later tasks unchanged and still clears
                // IsLoading.
                task.LastExecutedTime = (await _connector.GetTaskExecutedAtByI3D(task.OriginalItem.Action.I3D, includeTicketInfo: true)).FirstOrDefault()?.ExecutedAt;
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    public async Task ExecuteSelectedTasks()
    {
        try
        {
            IsLoading = true;
            foreach (TaskViewModel selectedTask in SelectedTasks)
            {
                // Execution uses the task's own I3D, unlike the history lookup, which uses the
                // action's I3D.
                await _connector.ExecuteTaskNow(selectedTask.OriginalItem.I3D);
            }
            // The nested call clears IsLoading in its own finally before this method's finally
            // clears it again.
            await LoadAllHistory();
        }
        finally
        {
            IsLoading = false;
        }
    }
}
