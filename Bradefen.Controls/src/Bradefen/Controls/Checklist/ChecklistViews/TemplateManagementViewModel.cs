namespace Bradefen.Controls.Checklist.ChecklistViews
{
    /// <summary>
    /// The model of a checklist dialog that IChecklistConnectorDialogs opens; no caller sets anything on it yet.
    /// </summary>
    public class TemplateManagementViewModel : Bradefen.Controls.Entities.ViewModelBase
    {
    }
}
