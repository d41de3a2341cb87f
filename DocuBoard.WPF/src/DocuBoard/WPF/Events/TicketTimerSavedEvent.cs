/*
 * Immutable event payload that carries one saved helpdesk timer record to whoever handles the
 * event.
 */
using Bradefen.Data.WebServices.Sales.Support;

namespace DocuBoard.WPF.Events
{
    public class TicketTimerSavedEvent
    {
        public HelpdeskTimerDTO Time { get; }

        public TicketTimerSavedEvent(HelpdeskTimerDTO time)
        {
            Time = time;
        }
    }
}
