/*
 * Represents a checklist that can be picked for a task summary, shown with its category name.
 * SetIsEnabled decides whether the checklist can be chosen for the parent's current customer.
 * IsEnabled starts true and only changes when SetIsEnabled is called.
 */
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using DevExpress.Mvvm;

namespace Bradefen.Controls.TaskManagement.Views;

public class ChecklistWorkplanViewModel : BindableBase
{
    private readonly TaskSummaryViewModel _parent;

    private BradefenChecklistDTO _checklist;

    private readonly RBChecklistVirtualObjectCategoryDTO _category;

    private bool _isSelected;

    private bool isEnabled;

    public string ChecklistName => _checklist.Caption;

    /// <summary>
    /// Falls back to "Keine" when no category was given or the category has no name.
    /// </summary>
    public string TypeName => _category?.Name ?? "Keine";

    public BradefenChecklistDTO Checklist
    {
        get => _checklist;
        set => SetProperty(ref _checklist, value, nameof(Checklist));
    }

    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value, nameof(IsSelected));
    }

    public bool IsEnabled
    {
        get => isEnabled;
        set => SetProperty(ref isEnabled, value, nameof(IsEnabled));
    }

    public ChecklistWorkplanViewModel(BradefenChecklistDTO checklist, RBChecklistVirtualObjectCategoryDTO category, TaskSummaryViewModel parent)
    {
        // _checklist is assigned directly, so no change notification is raised during
        // construction.
        _checklist = checklist;
        _category = category;
        _parent = parent;
        IsEnabled = true;
    }

    public void SetIsEnabled()
    {
        // Only a mapping whose CustomerI3D equals the parent customer's I3D counts.
        // CustomerMappings must not be null, or FirstOrDefault throws.
        BradefenChecklistCustomerMappingDTO customerMapping = Checklist.CustomerMappings.FirstOrDefault((BradefenChecklistCustomerMappingDTO x) => x.CustomerI3D == _parent.Customer?.I3D);
        // Both search options follow the mapping when one exists: AutomaticVisible enables,
        // NotPossible disables, and any other rule type leaves IsEnabled as it was. Without a
        // mapping, Anyone enables and OnlyLinked disables. For example, an OnlyLinked checklist
        // with no mapping for the customer is disabled. Any other search option enables.
        switch (Checklist.CustomerSearchOption)
        {
        case Bradefen.Interfaces.ChecklistArea.CustomerSearchOption.Anyone:
            if (customerMapping != null)
            {
                switch (customerMapping.RuleType)
                {
                case Bradefen.Interfaces.SelfCare.MappingRuleType.AutomaticVisible:
                    IsEnabled = true;
                    break;
                case Bradefen.Interfaces.SelfCare.MappingRuleType.NotPossible:
                    IsEnabled = false;
                    break;
                }
            }
            else
            {
                IsEnabled = true;
            }
            break;
        case Bradefen.Interfaces.ChecklistArea.CustomerSearchOption.OnlyLinked:
            if (customerMapping != null)
            {
                switch (customerMapping.RuleType)
                {
                case Bradefen.Interfaces.SelfCare.MappingRuleType.AutomaticVisible:
                    IsEnabled = true;
                    break;
                case Bradefen.Interfaces.SelfCare.MappingRuleType.NotPossible:
                    IsEnabled = false;
                    break;
                }
            }
            else
            {
                IsEnabled = false;
            }
            break;
        default:
            IsEnabled = true;
            break;
        }
    }
}
