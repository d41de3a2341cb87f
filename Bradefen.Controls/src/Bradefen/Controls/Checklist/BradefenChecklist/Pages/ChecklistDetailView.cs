using System.Windows.Controls;

namespace Bradefen.Controls.Checklist.BradefenChecklist.Pages
{
    /// <summary>
    /// A page of the checklist configuration; it shows the configuration view model it inherits as DataContext.
    /// </summary>
    public class ChecklistDetailView : UserControl
    {
    }
}
