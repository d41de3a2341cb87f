/*
 * Pairs a task execution history entry with its helpdesk ticket preview for display.
 */
using TaldaLia.Bradefen.WebServices.Entities.TaskManager;
using Bradefen.Data.WebServices.Sales.Support;

namespace Bradefen.Controls.TaskManagement.Views;

public class TaskHistoryAndHelpdeskViewModel
{
    public TaskManagementActionExecutedAtDTO HistoryEntry { get; }

    public HelpdeskPreviewDTO Helpdesk { get; }

    public TaskHistoryAndHelpdeskViewModel(TaskManagementActionExecutedAtDTO historyEntry, HelpdeskPreviewDTO helpdesk = null)
    {
        HistoryEntry = historyEntry;
        // The helpdesk is kept only when its I3D equals the entry's TicketI3D; otherwise Helpdesk
        // stays null.
        if (helpdesk != null && historyEntry.TicketI3D == helpdesk?.I3D)
        {
            Helpdesk = helpdesk;
        }
    }
}
