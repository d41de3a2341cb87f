/*
 * Backs a view for assigning skill groups to employees and for maintaining a tree of skill groups.
 * The constructor starts Load, which fetches the current user, the active employees and the skill
 * groups in parallel and fills Employees and SkillGroups. Selecting an employee or a skill group
 * first saves pending edits of the current employee-skill record. It then reloads assignments,
 * sets IsAssigned on the matching items and picks the record for the selected pair as
 * CurrentEmployeeSkill. Assigning also assigns unassigned ancestor groups, and removing also
 * removes the records of descendant groups. Both then set SelectedEmployee again to rerun that
 * reload, while ValidFrom, ValidTo and Comment edit CurrentEmployeeSkill under the _hasChanges
 * flag.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Controls.Loading;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;

#endregion

namespace Bradefen.Controls.EmployeeManagement.SkillsManagement;

public class SkillsManagementViewModel : BindableBase, IViewModelWithLoading
{
    private readonly IEmployeeManagementConnector _employeeManagementConnector;

    private readonly IEmployeeManagementDialogs _employeeManagementDialogs;

    /// <summary>
    /// Set in Load; AssignSkill and AssignSkillParent copy its I3D and ShortSign into each new
    /// record as creator, so Load must have finished before assigning.
    /// </summary>
    private EmployeePreviewDTO _currentUser;

    /// <summary>
    /// Raw DTOs of all active employees, kept alongside Employees so that
    /// SetCurrentEmployeeSkillProperties can look up the creator's FullName by CreatorI3D.
    /// </summary>
    private readonly IList<EmployeePreviewDTO> _employeePreviews;

    private ObservableCollection<EmployeeViewModel> _employees;
    private EmployeeViewModel _selectedEmployee;

    private ObservableCollection<SkillGroupViewModel> _skillGroups;
    private SkillGroupViewModel _selectedSkillGroup;

    /// <summary>
    /// The employee-skill record for the SelectedEmployee and SelectedSkillGroup pair, or null when
    /// that pair has none.
    /// </summary>
    private EmployeeSkillsDTO _currentEmployeeSkill;

    private string _creator;
    /// <summary>
    /// True once ValidFrom, ValidTo or Comment is set after the last load; SaveEmployeeSkill writes
    /// only while it is true.
    /// </summary>
    private bool _hasChanges;

    private DateTime? _validFrom;
    private DateTime? _validTo;
    private string _comment;

    private bool _showTree;
    private BitmapImage _showTreeImage;
    private string _showTreeToolTip;
    
    private bool _canAssign;

    #region Commands

    public AsyncCommand DeleteSkillGroupCommand { get; }
    public AsyncCommand EditSkillGroupCommand { get; }
    public AsyncCommand<bool> NewSkillGroupCommand { get; }
    public AsyncCommand NewSubSkillGroupCommand { get; }
    public AsyncCommand RemoveSkillCommand { get; set; }
    public AsyncCommand AssignSkillCommand { get; }
    public ICommand ShowTreeCommand { get; }

    #endregion

    #region Properties

    public ObservableCollection<EmployeeViewModel> Employees
    {
        get => _employees;
        set => SetProperty(ref _employees, value);
    }

    public EmployeeViewModel SelectedEmployee
    {
        get => _selectedEmployee;
        set
        {
            // The new value is stored before SelectEmployee runs, so the save inside it still
            // writes the old CurrentEmployeeSkill with the edit fields, and the reload that
            // follows uses the new employee.
            SetProperty(ref _selectedEmployee, value);
            SelectEmployee();
        }
    }

    public ObservableCollection<SkillGroupViewModel> SkillGroups
    {
        get => _skillGroups;
        set => SetProperty(ref _skillGroups, value);
    }

    public SkillGroupViewModel SelectedSkillGroup
    {
        get => _selectedSkillGroup;
        set
        {
            // As with SelectedEmployee, the save of the previous pair happens inside SelectSkill
            // before the new group's records are loaded.
            SetProperty(ref _selectedSkillGroup, value);
            SelectSkill();
        }
    }

    public EmployeeSkillsDTO CurrentEmployeeSkill
    {
        get => _currentEmployeeSkill;
        set => SetProperty(ref _currentEmployeeSkill, value);
    }

    public string Creator
    {
        get => _creator;
        set => SetProperty(ref _creator, value);
    }

    public DateTime? ValidFrom
    {
        get => _validFrom;
        set
        {
            // The flag is set even when the value does not change;
            // SetCurrentEmployeeSkillProperties clears it after filling these fields, so only
            // later edits count.
            SetProperty(ref _validFrom, value);
            _hasChanges = true;
        }
    }

    public DateTime? ValidTo
    {
        get => _validTo;
        set
        {
            SetProperty(ref _validTo, value);
            _hasChanges = true;
        }
    }

    public string Comment
    {
        get => _comment;
        set
        {
            SetProperty(ref _comment, value);
            _hasChanges = true;
        }
    }
    
    public bool ShowTree
    {
        get => _showTree;
        set
        {
            SetProperty(ref _showTree, value);

            // The image and tooltip describe what the next DoShowTree call does: while ShowTree is
            // true, that call expands every group and sets ShowTree to false, which switches them
            // to the collapse variant.
            if (ShowTree)
            {
                ShowTreeImage = new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Explode.png"));
                ShowTreeToolTip = "Alle aufklappen";
            }
            else
            {
                ShowTreeImage = new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Collapse.png"));
                ShowTreeToolTip = "Alle einklappen";
            }
        }
    }

    public BitmapImage ShowTreeImage
    {
        get => _showTreeImage;
        set => SetProperty(ref _showTreeImage, value);
    }

    public string ShowTreeToolTip
    {
        get => _showTreeToolTip;
        set => SetProperty(ref _showTreeToolTip, value);
    }
    
    public bool CanAssign
    {
        get => _canAssign;
        set => SetProperty(ref _canAssign, value);
    }

    #endregion

    #region Constructor

    public SkillsManagementViewModel(IEmployeeManagementConnector employeeManagementConnector, IEmployeeManagementDialogs employeeManagementDialogs)
    {
        _employeeManagementConnector = employeeManagementConnector;
        _employeeManagementDialogs = employeeManagementDialogs;

        _employeePreviews = new List<EmployeePreviewDTO>();

        Employees = new ObservableCollection<EmployeeViewModel>();
        SkillGroups = new ObservableCollection<SkillGroupViewModel>();

        // Going through the setter here also fills ShowTreeImage and ShowTreeToolTip for the
        // initial state.
        ShowTree = true;
        CanAssign = true;

        // Commands that act on one group need SelectedSkillGroup; assigning and removing need both
        // an employee and a group.
        DeleteSkillGroupCommand = new AsyncCommand(DeleteSkillGroup, () => SelectedSkillGroup != null);
        EditSkillGroupCommand = new AsyncCommand(EditSkillGroup, () => SelectedSkillGroup != null);
        // The bool parameter chooses between a subgroup of SelectedSkillGroup (true) and a
        // top-level group (false).
        NewSkillGroupCommand = new AsyncCommand<bool>(NewSkillGroup);
        NewSubSkillGroupCommand = new AsyncCommand(NewSubSkillGroup, () => SelectedSkillGroup != null);
        RemoveSkillCommand = new AsyncCommand(RemoveSkill, () => SelectedEmployee != null && SelectedSkillGroup != null);
        AssignSkillCommand = new AsyncCommand(AssignSkill, () => SelectedEmployee != null && SelectedSkillGroup != null);
        ShowTreeCommand = new DelegateCommand(DoShowTree);

        // The task is not awaited: the constructor returns once Load reaches its first await, and
        // the collections fill afterwards.
        Load();
    }

    #endregion

    #region Loading

    private async Task Load()
    {
        using (this.Loading("Lade Daten"))
        {
            // All three requests start before any await, so they run concurrently; after WhenAll
            // every task has completed and reading Result does not block.
            var loadCurrentUser = _employeeManagementConnector.GetCurrentUserAsync();
            var loadEmployees = _employeeManagementConnector.GetAllActiveEmployeesAsync();
            var loadSkillGroups = _employeeManagementConnector.GetSkillGroupsAsync(new SkillgroupFilter());

            await Task.WhenAll(loadCurrentUser, loadEmployees, loadSkillGroups);

            _currentUser = loadCurrentUser.Result.Data;
            _employeePreviews.AddRange(loadEmployees.Result.Data);
            
            foreach (var employee in loadEmployees.Result.Data)
            {
                Employees.Add(new EmployeeViewModel(employee));
            }

            // Only groups with Status 1 are shown; NewSkillGroup gives new groups the same status
            // so they match this filter.
            foreach (var skillGroup in loadSkillGroups.Result.Data.Where(f => f.Status == 1))
            {
                SkillGroups.Add(new SkillGroupViewModel(skillGroup));
            }
        }
    }

    #endregion

    #region Additional Methods

    /// <summary>
    /// Copies the edit fields into CurrentEmployeeSkill and saves it; returns without a call when
    /// nothing was edited or no record is selected.
    /// </summary>
    private async Task SaveEmployeeSkill()
    {
        if (!_hasChanges || CurrentEmployeeSkill == null)
        {
            return;
        }
        
        CurrentEmployeeSkill.ValidFrom = ValidFrom;
        CurrentEmployeeSkill.ValidUntil = ValidTo;
        CurrentEmployeeSkill.Comment = Comment;

        await _employeeManagementConnector.SaveEmployeeSkillAsync(CurrentEmployeeSkill);
    }

    private async Task SelectEmployee()
    {
        if (SelectedEmployee == null)
        {
            return;
        }

        // Persists edits made to the previously selected pair before CurrentEmployeeSkill is
        // replaced below.
        await SaveEmployeeSkill();

        var loadSkills = (await _employeeManagementConnector.GetEmployeeSkillsAsync(new EmployeeSkillsFilter{PersonalI3D = SelectedEmployee.Employee.I3D})).Data;
        
        // Every group in the tree, nested ones included, is marked by whether the selected
        // employee holds a record for it.
        foreach (var skillGroup in SkillGroups.Flatten(f => f.Children))
        {
            skillGroup.IsAssigned = loadSkills.Any(employeeSkillsDTO => employeeSkillsDTO.SkillgroupI3D == skillGroup.SkillGroup.I3D);
        }

        // With no selected group, the null-conditional lookup yields no match and
        // CurrentEmployeeSkill becomes null.
        CurrentEmployeeSkill = loadSkills.FirstOrDefault(f => f.SkillgroupI3D == SelectedSkillGroup?.SkillGroup.I3D && f.PersonalI3D == SelectedEmployee.Employee.I3D);
        GetCanAssign();
        SetCurrentEmployeeSkillProperties();
    }

    private async Task SelectSkill()
    {
        if (SelectedSkillGroup == null)
        {
            return;
        }

        await SaveEmployeeSkill();

        var loadSkills = (await _employeeManagementConnector.GetEmployeeSkillsAsync(new EmployeeSkillsFilter {SkillgroupI3D = SelectedSkillGroup.SkillGroup.I3D})).Data;
        
        // Marks each employee by whether they hold a record for the selected group.
        foreach (var employee in Employees)
        {
            employee.IsAssigned = loadSkills.Any(employeeSkillsDTO => employeeSkillsDTO.PersonalI3D == employee.Employee.I3D);
        }

        // Same pair lookup as in SelectEmployee, here null-safe for a missing employee as well.
        CurrentEmployeeSkill = loadSkills.FirstOrDefault(employeeSkillsDTO => employeeSkillsDTO.SkillgroupI3D == SelectedSkillGroup?.SkillGroup.I3D && employeeSkillsDTO.PersonalI3D == SelectedEmployee?.Employee.I3D);
        GetCanAssign();
        SetCurrentEmployeeSkillProperties();
    }

    #endregion
    
    #region Private Command Methods

    private async Task DeleteSkillGroup()
    {
        var result = DXMessageBox.Show("Skillgruppe wirklich löschen", "Wirklich löschen?", System.Windows.MessageBoxButton.YesNo);

        if (result != System.Windows.MessageBoxResult.Yes)
        {
            return;
        }

        // Runs only after a Yes answer; a status other than OK leaves the tree unchanged.
        var deleteResult = await _employeeManagementConnector.DeleteSkillGroupAsync(SelectedSkillGroup.SkillGroup);

        if (deleteResult.Status != ResultStatus.OK)
        {
            DXMessageBox.Show("Skillgruppe konnte nicht gelöscht werden, da diese oder eine Untergruppe Mitarbeitern zugewiesen wurde", "Konnten nicht gelöscht werden");
            return;
        }

        // An OwnerI3D of 0 marks a top-level group held in SkillGroups; any other value names the
        // parent whose Children holds it.
        if (SelectedSkillGroup.OwnerI3D != 0)
        {
            var parent = SkillGroups.Flatten(skillGroup => skillGroup.Children).First(skillGroup => skillGroup.SkillGroup.I3D == SelectedSkillGroup.OwnerI3D);
            parent.Children.Remove(SelectedSkillGroup);
        }
        else
        {
            SkillGroups.Remove(SelectedSkillGroup);
        }
    }

    private async Task EditSkillGroup()
    {
        var viewModel = new ManageSkillGroupViewModel(SelectedSkillGroup.DescriptionShort);
        var manageResult = _employeeManagementDialogs.ShowManageSkillGroupView(viewModel);

        if (!manageResult)
        {
            return;
        }

        // The name changes only after the dialog is confirmed; the save then sends
        // SelectedSkillGroup.SkillGroup.
        SelectedSkillGroup.DescriptionShort = viewModel.SkillGroup;
        
        using (this.Loading("Skillgruppe wird gespeichert"))
        {
            await _employeeManagementConnector.SaveSkillGroupAsync(SelectedSkillGroup.SkillGroup);
        }
    }

    private async Task NewSkillGroup(bool subSkillGroup)
    {
        // A subgroup needs a selected parent; cancelling the dialog below also ends the method
        // without saving.
        if (SelectedSkillGroup == null & subSkillGroup)
        {
            return;
        }
        
        var viewModel = new ManageSkillGroupViewModel(string.Empty);
        var manageResult = _employeeManagementDialogs.ShowManageSkillGroupView(viewModel);

        if (!manageResult)
        {
            return;
        }
        
        var dto = new SkillGroupDTO
                  {
                      DescriptionShort = viewModel.SkillGroup,
                      Status = 1
                  };

        if (subSkillGroup)
        {
            dto.OwnerI3D = SelectedSkillGroup?.SkillGroup?.I3D ?? default;
        }
        
        var result = await _employeeManagementConnector.SaveSkillGroupAsync(dto);
        // The view model is built from the DTO returned by the save, so its I3D and OwnerI3D come
        // from that result.
        var newSkillGroupViewModel = new SkillGroupViewModel(result.Data);

        if (subSkillGroup)
        {
            // The parent is searched by the returned OwnerI3D anywhere in the tree, not only among
            // top-level groups.
            var parent = SkillGroups.Flatten(skillGroup => skillGroup.Children).First(skillGroup => skillGroup.SkillGroup.I3D == newSkillGroupViewModel.OwnerI3D);
            parent.Children.Add(newSkillGroupViewModel);
        }
        else
        {
            SkillGroups.Add(newSkillGroupViewModel);
        }

        // Selecting the new group runs SelectSkill, which saves pending edits and reloads the
        // employee marks.
        SelectedSkillGroup = newSkillGroupViewModel;
    }

    private async Task NewSubSkillGroup()
    {
        await NewSkillGroup(true);
    }

    /// <summary>
    /// Depth-first with children before the parent: for group A with child B, B's record for
    /// SelectedEmployee is deleted before A's. Each level loads all records of its group and picks
    /// the selected employee's record; groups where the employee has none are left alone.
    /// CurrentEmployeeSkill is overwritten at each level.
    /// </summary>
    public async Task RemoveSkillRecursive(SkillGroupViewModel parentSkillGroup)
    {
        if (parentSkillGroup != null)
        {
            foreach (var subSkillGroup in parentSkillGroup.Children)
            {
                await RemoveSkillRecursive(subSkillGroup);
            }

            var loadSkills = await _employeeManagementConnector.GetEmployeeSkillsAsync(new EmployeeSkillsFilter {SkillgroupI3D = parentSkillGroup.SkillGroup.I3D});
            CurrentEmployeeSkill = loadSkills.Data.FirstOrDefault(employeeSkills => employeeSkills.SkillgroupI3D == parentSkillGroup.SkillGroup.I3D && employeeSkills.PersonalI3D == SelectedEmployee?.Employee.I3D);
            if (CurrentEmployeeSkill != null)
            {
                await _employeeManagementConnector.DeleteEmployeeSkillAsync(CurrentEmployeeSkill);
                parentSkillGroup.IsAssigned = false;
            }
        }
    }
    
    public async Task RemoveSkill()
    {
        // Both flags are cleared before any server call is made.
        SelectedSkillGroup.IsAssigned = false;
        SelectedEmployee.IsAssigned = false;

        await RemoveSkillRecursive(SelectedSkillGroup);
        
        // Clearing CurrentEmployeeSkill makes the save inside SelectEmployee return early; setting
        // SelectedEmployee to null and back reruns SelectEmployee, which returns on null and then
        // reloads all group marks for the employee.
        CurrentEmployeeSkill = null;
        var refreshEmployee = SelectedEmployee;
        SelectedEmployee = null;
        SelectedEmployee = refreshEmployee;
    }

    public async Task AssignSkill()
    {
        SelectedSkillGroup.IsAssigned = true;
        SelectedEmployee.IsAssigned = true;
        
        // A new record starts today, with the current user as creator.
        var employeeSkill = new EmployeeSkillsDTO
        {
            SkillgroupI3D = SelectedSkillGroup.SkillGroup.I3D,
            PersonalI3D = SelectedEmployee.Employee.I3D,
            ValidFrom = DateTime.Today,
            CreatorI3D = _currentUser.I3D,
            CreatorShortSign = _currentUser.ShortSign,
            CreateDate = DateTime.Today
        };
        var employeeSkillsResult = await _employeeManagementConnector.SaveEmployeeSkillAsync(employeeSkill);

        // Nested groups also get records for their ancestors that are not assigned yet.
        if (SelectedSkillGroup.OwnerI3D != 0)
        {
            await AssignSkillParent(SelectedSkillGroup.OwnerI3D);
        }

        // SetCurrentEmployeeSkillProperties clears _hasChanges, so the reselection below does not
        // save this record a second time.
        CurrentEmployeeSkill = employeeSkillsResult.Data;
        SetCurrentEmployeeSkillProperties();
        var refreshEmployee = SelectedEmployee;
        SelectedEmployee = null;
        SelectedEmployee = refreshEmployee;
    }

    public void DoShowTree()
    {
        if (ShowTree)
        {
            DoExpandAll();
            return;
        }

        DoCollapseAll();
    }

    private void DoCollapseAll()
    {
        foreach (var skillGroup in SkillGroups.Flatten(skillGroup => skillGroup.Children))
        {
            skillGroup.IsExpanded = false;
        }

        // Flipping ShowTree makes the next DoShowTree call do the opposite.
        ShowTree = true;
    }

    private void DoExpandAll()
    {
        foreach (var skillGroup in SkillGroups.Flatten(skillGroup => skillGroup.Children))
        {
            skillGroup.IsExpanded = true;
        }

        ShowTree = false;
    }

    private void GetCanAssign()
    {
        // With either selection missing, CanAssign keeps its last value.
        if (SelectedEmployee == null || SelectedSkillGroup == null)
        {
            return;
        }

        // Assigning is blocked only when both marks are set: an employee marked for this group
        // (from SelectSkill) and a group marked for this employee (from SelectEmployee) gives
        // false, and any unmarked side gives true.
        CanAssign = SelectedEmployee.IsAssigned == false || SelectedSkillGroup.IsAssigned == false;
    }
    
    private void SetCurrentEmployeeSkillProperties()
    {
        // Without a record the edit fields keep their previous values; only the flag is cleared,
        // so nothing gets saved.
        if (CurrentEmployeeSkill == null)
        {
            _hasChanges = false;
            
            return;
        }

        ValidFrom = CurrentEmployeeSkill.ValidFrom;
        ValidTo = CurrentEmployeeSkill.ValidUntil;
        Comment = CurrentEmployeeSkill.Comment;
        // Creator becomes null when the creator is not among the loaded active employees.
        Creator = _employeePreviews.FirstOrDefault(employeePreview => employeePreview.I3D == CurrentEmployeeSkill.CreatorI3D)?.FullName;

        // The flag is reset last because each of the three setters above sets it.
        _hasChanges = false;
    }
    
    /// <summary>
    /// DevExpress BindableBase stores these explicit interface values by property name through the
    /// expression overloads and raises change notification.
    /// </summary>
    bool IViewModelWithLoading.IsLoading
    {
        get => GetProperty(() => ((IViewModelWithLoading)this).IsLoading);
        set => SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value);
    }

    string IViewModelWithLoading.LoadingMessage
    {
        get => GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage);
        set => SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value);
    }
    
    /// <summary>
    /// Walks up the owner chain and saves the topmost unassigned ancestor first: for C under B
    /// under A, none assigned, AssignSkill saves C, then this method recurses from B to A, saves A
    /// and then B.
    /// </summary>
    private async Task AssignSkillParent(int ownerI3D)
    {
        var parent = SkillGroups.Flatten(parent => parent.Children).FirstOrDefault(parent => parent.SkillGroup.I3D == ownerI3D);

        // Stops at a missing parent or at the first ancestor already marked as assigned, leaving
        // the groups above it untouched.
        if (parent == null || parent.IsAssigned)
        {
            return;
        }

        if (parent.OwnerI3D != 0)
        {
            await AssignSkillParent(parent.OwnerI3D);
        }

        parent.IsAssigned = true;
        var employeeSkill = new EmployeeSkillsDTO
                            {
                                SkillgroupI3D = parent.SkillGroup.I3D,
                                PersonalI3D = SelectedEmployee.Employee.I3D,
                                ValidFrom = DateTime.Today,
                                CreatorI3D = _currentUser.I3D,
                                CreatorShortSign = _currentUser.ShortSign,
                                CreateDate = DateTime.Today
                            };
        await _employeeManagementConnector.SaveEmployeeSkillAsync(employeeSkill);
    }

    #endregion
}
