/*
 * Event message carrying an authentication ticket string, fixed at construction since its setter
 * is private.
 */
namespace DocuBoard.WPF.Events
{
    public class AfterAuthentificationTicketChanged
    {
        public AfterAuthentificationTicketChanged(string authenticationTicket)
        {
            AuthenticationTicket = authenticationTicket;
        }

        public string AuthenticationTicket { get; private set; }
    }
}
