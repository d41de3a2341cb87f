/*
 * Screen with no members of its own; all behaviour comes from the Caliburn.Micro Screen base.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.DataExplorer.Tickets.CloseTicket
{
	public class CloseTicketViewModel : Screen
	{
	}
}
