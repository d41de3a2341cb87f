/*
 * Presents one checklist suggestion for a task and lets the user accept or reject it through two
 * async commands. Each command first writes the new status onto the suggestion DTO and then calls
 * Save. Save requires the task's original action to be a checklist-and-devices action. The view
 * model's own Status, which gates both commands, is copied from the DTO only at the end of Save.
 */
using System.Windows;
using Bradefen.Data.WebServices.TaskManager;
using Bradefen.Data.WebServices.TaskManager.Actions;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using DevExpress.Mvvm;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using System;
using System.Linq;
using Bradefen.Interfaces.ItPlaner;

namespace Bradefen.Controls.TaskManagement; 
public class TaskSuggestionViewModel : BindableBase {
	private readonly TaskViewModel _task;
	private TaskChecklistSuggestionDTO _taskSuggestion;
	private TaskChecklistSuggestionsStatus _status;
	private bool _isLoaded;

	public TaskChecklistSuggestionDTO TaskSuggestion {
		get => _taskSuggestion;
		set => SetProperty(ref _taskSuggestion, value);
	}

	public TaskChecklistSuggestionsStatus Status {
		get => _status;
		set => SetProperty(ref _status, value);
	}

	public bool IsLoaded {
		get => _isLoaded;
		set => SetProperty(ref _isLoaded, value);
	}

	public AsyncCommand AcceptSuggestionCommand { get; }
	public AsyncCommand DenySuggestionCommand { get; }

	public TaskSuggestionViewModel(TaskChecklistSuggestionDTO suggestion, TaskViewModel task) {
		_task = task;
		TaskSuggestion = suggestion;
		Status = suggestion.Status;
		AcceptSuggestionCommand = new AsyncCommand(AcceptSuggestion, CanAcceptSuggestion);
		DenySuggestionCommand = new AsyncCommand(DenySuggestion, CanDenySuggestion);
	}

	private bool CanDenySuggestion() {
		// Rejecting is allowed only while the suggestion is still open.
		return Status == TaskChecklistSuggestionsStatus.Open;
	}

	private async Task DenySuggestion() {
		TaskSuggestion.Status = TaskChecklistSuggestionsStatus.Rejected;
		await Save();
	}

	private bool CanAcceptSuggestion() {
		// Accepting is allowed from any state but Accepted, so a rejected suggestion can still be
		// accepted later.
		return Status != TaskChecklistSuggestionsStatus.Accepted;
	}

	private async Task AcceptSuggestion() {
		TaskSuggestion.Status = TaskChecklistSuggestionsStatus.Accepted;
		await Save();
	}

	/// <summary>
	/// Accept adds the suggested device and checklist to the task's action; deny only records the
	/// rejected status.
	/// </summary>
	private async Task Save() {
		// No real asynchronous work happens here; this await finishes at once and the rest runs
		// synchronously.
		await Task.CompletedTask;
		// This check runs before the status check, so both accept and deny throw here if the
		// action has another type. In that case the DTO keeps its new status while Status keeps
		// the old one.
		if (_task.OriginalItem.Action is not TaskManagementChecklistAndDevicesActionDTO action) {
			throw new InvalidCastException();
		}

		if (TaskSuggestion.Status != TaskChecklistSuggestionsStatus.Accepted) {
			Status = TaskSuggestion.Status;
			return;
		}
		 
		// Devices are matched by I3D, so accepting a suggestion whose device is already listed
		// adds nothing. The suggested device must not be null.
		if (action.Devices.Any(f => f.Device.I3D == TaskSuggestion.Device.I3D) is false) {
			action.Devices.Add(new TaskManagementActionDeviceDTO() {
				Device = TaskSuggestion.Device
			});
		}

		// A checklist counts as present if either its own or its Bradefen checklist I3D matches; a
		// null side of the suggestion never matches.
		if (action.Checklists.Any(f => (TaskSuggestion.Checklist != null && f.ChecklistI3D == TaskSuggestion.Checklist.I3D) || (TaskSuggestion.BradefenChecklist != null && f.BradefenChecklistI3D == TaskSuggestion.BradefenChecklist.I3D)) is false) {
			// The new entry carries whichever of the two checklist I3Ds the suggestion has, and
			// the other is left null.
			action.Checklists.Add(new TaskManagementActionChecklistDTO() {
				ChecklistI3D = TaskSuggestion.Checklist?.I3D,
				BradefenChecklistI3D = TaskSuggestion.BradefenChecklist?.I3D
			});
		}
		
		// Setting Accepted here makes both CanAcceptSuggestion and CanDenySuggestion return false.
		Status = TaskSuggestion.Status;
	}
}
