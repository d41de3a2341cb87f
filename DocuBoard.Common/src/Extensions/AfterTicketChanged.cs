namespace DocuBoard.Common.Extensions
{
    /// <summary>
    /// Handler of the TicketManager events; receives the ticket that was set.
    /// </summary>
    /// <param name="ticket">The ticket after the change.</param>
    public delegate void AfterTicketChanged(string ticket);
}
