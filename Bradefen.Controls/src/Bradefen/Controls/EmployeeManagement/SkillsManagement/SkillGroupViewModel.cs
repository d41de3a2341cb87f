/*
 * Builds a tree of bindable skill-group nodes from a SkillGroupDTO hierarchy. Each node copies
 * OwnerI3D and DescriptionShort from its DTO and recursively wraps only those children whose
 * Status is 1. The SkillGroup getter pushes the current OwnerI3D and DescriptionShort back into
 * the wrapped DTO before returning it. IsAssigned and IsExpanded are view-only state.
 */
using System.Collections.ObjectModel;
using Bradefen.Data.WebServices.Administration.Employees;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmployeeManagement.SkillsManagement;

public class SkillGroupViewModel : BindableBase
{
    private readonly SkillGroupDTO _skillGroup;
    private int _ownerI3D;
    private bool _isAssigned;
    private bool _isExpanded;
    private string _descriptionShort;
    private ObservableCollection<SkillGroupViewModel> _children;
    private bool _skillStatus;

    public SkillGroupDTO SkillGroup
    {
        get
        {
            // Children and SkillStatus are not written back, so changing them leaves the DTO
            // untouched.
            _skillGroup.OwnerI3D = OwnerI3D;
            _skillGroup.DescriptionShort = DescriptionShort;
            return _skillGroup;
        }
    }

    public int OwnerI3D
    {
        get => _ownerI3D;
        set => SetProperty(ref _ownerI3D, value, nameof(OwnerI3D));
    }

    public bool IsAssigned
    {
        get => _isAssigned;
        set => SetProperty(ref _isAssigned, value, nameof(IsAssigned));
    }

    public bool IsExpanded
    {
        get => _isExpanded;
        set => SetProperty(ref _isExpanded, value, nameof(IsExpanded));
    }

    public string DescriptionShort
    {
        get => _descriptionShort;
        set => SetProperty(ref _descriptionShort, value, nameof(DescriptionShort));
    }

    public ObservableCollection<SkillGroupViewModel> Children
    {
        get => _children;
        set => SetProperty(ref _children, value, nameof(Children));
    }

    public bool SkillStatus
    {
        get => _skillStatus;
        set => SetProperty(ref _skillStatus, value, nameof(SkillStatus));
    }

    public SkillGroupViewModel(SkillGroupDTO skillGroup)
    {
        _skillGroup = skillGroup;
        OwnerI3D = skillGroup.OwnerI3D;
        DescriptionShort = skillGroup.DescriptionShort;
        Children = new ObservableCollection<SkillGroupViewModel>();

        // Every DTO visited must have a non-null Children list, since it is enumerated without a
        // check. A child with any other Status is dropped along with its whole subtree; for
        // example, a Status 0 child whose own child has Status 1 yields neither node.
        foreach (SkillGroupDTO child in _skillGroup.Children)
        {
            if (child.Status == 1)
            {
                Children.Add(new SkillGroupViewModel(child));
            }
        }

        // SkillStatus reflects this node's own Status. The root is therefore kept even when its
        // Status is not 1, because only children are filtered.
        SkillStatus = skillGroup.Status == 1;
    }
}
