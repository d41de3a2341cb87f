namespace Bradefen.Host.Messages
{
    /// <summary>
    /// The body of every web service call: the session ticket and, for calls on one item, its id.
    /// </summary>
    public class Request
    {
        public Request()
        {
        }

        public Request(string ticket)
        {
            Ticket = ticket;
        }

        public string Ticket { get; set; }

        public int Id { get; set; }
    }

    /// <summary>
    /// A request that carries the call's data beside the ticket.
    /// </summary>
    public class Request<T> : Request
    {
        public Request()
        {
        }

        public Request(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }
}
