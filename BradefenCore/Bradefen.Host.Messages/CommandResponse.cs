namespace Bradefen.Host.Messages
{
    /// <summary>
    /// An answer that carries one result object (a page of items, for example) beside the command's outcome.
    /// </summary>
    public class CommandResponse<T> : Response
    {
        public new T Result { get; set; }
    }
}
