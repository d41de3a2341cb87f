using Bradefen.Interfaces.Administration.Connections;

namespace DocuBoard.Common.Extensions
{
    public static class TicketManager
    {
        /// <summary>
        /// One lock guards both the ticket and the login kind, so reads never see a torn update.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// Starts empty, not null, so the first non-empty assignment counts as a change.
        /// </summary>
        private static string _ticket = string.Empty;

        private static WebLoginType _loginKind;

        /// <summary>
        /// Gets or sets the active ticket. Every assignment triggers the ConnectionChanged-Event; if value is different to previous value, the AfterTicketChanged-Event is triggered as well
        /// </summary>
        public static string Ticket
        {
            get
            {
                lock (_lock)
                {
                    return _ticket;
                }
            }
            set
            {
                bool ticketChanged;
                string ticket;
                lock (_lock)
                {
                    // Comparison is ordinal string equality; assigning the same ticket still
                    // raises ConnectionChanged but skips AfterTicketChanged.
                    ticketChanged = value != _ticket;
                    _ticket = value;
                    ticket = _ticket;
                }
                // Both events are raised outside the lock and receive the value captured under it,
                // so a handler may call back into Ticket without deadlocking. Concurrent setters
                // may still deliver their events out of order.
                ConnectionChanged?.Invoke(ticket);
                if (ticketChanged)
                    AfterTicketChanged?.Invoke(ticket);
            }
        }

        /// <summary>
        /// Gets or sets the kind of login.
        /// </summary>
        /// <value>The kind of the login.</value>
        public static WebLoginType LoginKind
        {
            get
            {
                lock (_lock)
                {
                    return _loginKind;
                }
            }
            set
            {
                lock (_lock)
                {
                    _loginKind = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the I3D of the web account that is logged on.
        /// </summary>
        public static int WebAccountI3D { get; set; }

        /// <summary>
        /// Gets or sets the I3D of the user that is logged on.
        /// </summary>
        public static int LoggedOnUserI3d { get; set; }

        /// <summary>
        /// Event for TicketChanged
        /// </summary>
        public static event AfterTicketChanged AfterTicketChanged;

        /// <summary>
        /// Event for ConnectionChanged
        /// </summary>
        public static event AfterTicketChanged ConnectionChanged;
    }
}
