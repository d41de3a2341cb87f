namespace DocuBoard.WPF.Views.Settings.AgentTicketSettings.AgentTicketMailTemplate
{
	/// <summary>
	/// The helpdesk mail templates; each value is the ObjectI3D of its template.
	/// </summary>
	public enum AgentTicketMailTemplatesTypes
	{
		NewOpenTicket = 1,
		NewTicketForRelease = 2,
		TickedRejected = 3,
		TickedReleased = 4,
		CustomerChangedTicket = 5
	}
}
