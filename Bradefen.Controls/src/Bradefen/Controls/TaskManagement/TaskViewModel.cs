/*
 * Wraps a task DTO for binding, copying its name into Name and, for helpdesk actions with a member
 * list, building Editors from the members' employee full names. IsNew, IsSelected and
 * LastExecutedTime are only set by callers.
 */
using System;
using System.Linq;
using Bradefen.Data.WebServices.TaskManager;
using Bradefen.Data.WebServices.TaskManager.Actions;
using DevExpress.Mvvm;

namespace Bradefen.Controls.TaskManagement;

public class TaskViewModel : BindableBase
{
    private TaskManagementTaskDTO _originalItem;

    private bool _isNew;

    private string _name;

    private bool _isSelected;

    private DateTime? _lastExecutedTime;

    private string _editors;

    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value, nameof(Name));
    }

    public string Editors
    {
        get => _editors;
        set => SetProperty(ref _editors, value, nameof(Editors));
    }

    public TaskManagementTaskDTO OriginalItem
    {
        get => _originalItem;
        set
        {
            // SetProperty returns true only when the value changed, so Editors is rebuilt only for
            // a new item. For other action types, or when Members is null, Editors keeps its
            // previous value. Example: members X and Y give "X; Y".
            if (SetProperty(ref _originalItem, value, nameof(OriginalItem)) && OriginalItem.Action is TaskManagementHelpdeskActionDTO { Members: not null } taskManagementHelpdeskActionDTO)
            {
                Editors = string.Join("; ", taskManagementHelpdeskActionDTO.Members.Select((TaskManagementActionMemberDTO x) => x.Employee.FullName));
            }
        }
    }

    public TaskViewModel(TaskManagementTaskDTO data)
    {
        // OriginalItem must be set before Name, because Name is read from it. This also means data
        // must not be null.
        OriginalItem = data;
        Name = OriginalItem.Name;
    }

    public bool IsNew
    {
        get => _isNew;
        set => SetProperty(ref _isNew, value, nameof(IsNew));
    }

    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value, nameof(IsSelected));
    }

    public DateTime? LastExecutedTime
    {
        get => _lastExecutedTime;
        set => SetProperty(ref _lastExecutedTime, value, nameof(LastExecutedTime));
    }
}
