namespace Bradefen.Host.Messages
{
    /// <summary>
    /// The error of a failed web service call.
    /// </summary>
    public class ResponseError
    {
        public int Code { get; set; }

        public string Message { get; set; }

        public string MessageText => Message;
    }
}
