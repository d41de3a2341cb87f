using System.Windows.Controls;

namespace Bradefen.Controls.Checklist.BradefenChecklist.ChecklistSelection
{
    /// <summary>
    /// Shows one checklist assigned to an object; its DataContext is a ChecklistObjectDetailViewModel.
    /// </summary>
    public class ChecklistObjectDetailView : UserControl
    {
    }
}
