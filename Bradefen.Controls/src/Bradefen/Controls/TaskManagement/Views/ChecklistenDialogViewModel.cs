/*
 * Holds the content of a checklist dialog that shows either template management or checklist
 * management, depending on which constructor is used. Each constructor stores its view model and
 * raises the matching visibility flag only when the argument is non-null. The other flag stays
 * false, so a null argument gives a dialog with neither part visible. The title and minimum size
 * are fixed.
 */
using Bradefen.Controls.Checklist.ChecklistViews;
using Bradefen.Controls.Entities;
using Bradefen.Data.WebServices.Sales.CustomerAssets.Contracts;

namespace Bradefen.Controls.TaskManagement.Views;

public class ChecklistenDialogViewModel : ViewModelBase
{
    private TemplateManagementViewModel _templateManagement;

    private bool _templateManagementVisibility;

    private ChecklistViewModel _checklistManagment;

    private bool _checklistManagmentVisibility;

    public string DialogTitle => "Checklisten";

    /// <summary>
    /// MinWidth and MinHeight are constants, 800 by 600, with no setter.
    /// </summary>
    public double MinWidth => 800.0;

    public double MinHeight => 600.0;

    public ChecklistenDialogViewModel(TemplateManagementViewModel tasManagementViewModel)
    {
        if (tasManagementViewModel != null)
        {
            TemplateManagement = tasManagementViewModel;
            TemplateManagementVisibility = true;
        }
    }

    /// <summary>
    /// A constructor never fills both parts, since each one sets only its own pair of properties.
    /// The public setters can still change either part later.
    /// </summary>
    public ChecklistenDialogViewModel(ChecklistViewModel checklistManagment)
    {
        if (checklistManagment != null)
        {
            ChecklistManagment = checklistManagment;
            ChecklistManagmentVisibility = true;
        }
    }

    public bool ChecklistManagmentVisibility
    {
        get => _checklistManagmentVisibility;
        set => SetProperty(ref _checklistManagmentVisibility, value, nameof(ChecklistManagmentVisibility));
    }

    public bool TemplateManagementVisibility
    {
        get => _templateManagementVisibility;
        set => SetProperty(ref _templateManagementVisibility, value, nameof(TemplateManagementVisibility));
    }

    public TemplateManagementViewModel TemplateManagement
    {
        get => _templateManagement;
        set => SetProperty(ref _templateManagement, value, nameof(TemplateManagement));
    }

    public ChecklistViewModel ChecklistManagment
    {
        get => _checklistManagment;
        set => SetProperty(ref _checklistManagment, value, nameof(ChecklistManagment));
    }
}
