using System.Collections.Generic;

namespace Bradefen.Host.Messages
{
    /// <summary>
    /// The answer of every web service call: its status and the service's message text and code.
    /// </summary>
    public class Response
    {
        public StatusCode Status { get; set; }

        public string Message { get; set; }

        public int MessageCode { get; set; }
    }

    /// <summary>
    /// An answer that carries the call's result items.
    /// </summary>
    public class Response<T> : Response
    {
        public List<T> Result { get; set; } = new List<T>();

        public static Response<T> AsSuccess(IEnumerable<T> result)
        {
            return new Response<T> { Status = StatusCode.OK, Result = new List<T>(result ?? new List<T>()) };
        }
    }
}
