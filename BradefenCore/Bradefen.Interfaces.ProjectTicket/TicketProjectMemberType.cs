namespace Bradefen.Interfaces.ProjectTicket {
	public enum TicketProjectMemberType {
		SUPERVISOR
	}
}
