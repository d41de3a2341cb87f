using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline;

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

        [JsonIgnore]
        public bool Success => Status == StatusCode.OK;

        [JsonIgnore]
        public bool Succeeded => Success;

        [JsonIgnore]
        public bool IsSuccess => Success;

        [JsonIgnore]
        public bool IsSuccessful => Success;

        public bool HasErrors() => !Success;

        /// <summary>
        /// The answer a caller gives for a call that did not go through: Failed (and Cancelled) as an
        /// error carrying the command's message.
        /// </summary>
        public static Response ShowResponse(CommandResult commandResult) =>
            new Response { Status = StatusCode.Error, Message = commandResult?.ResultMessage };
    }

    /// <summary>
    /// An answer that carries the call's result items.
    /// </summary>
    public class Response<T> : Response
    {
        public List<T> Result { get; set; } = new List<T>();

        /// <summary>
        /// The single item of a call on one item (the first result item).
        /// </summary>
        [JsonIgnore]
        public T Entity => Result == null ? default(T) : Result.FirstOrDefault();

        [JsonIgnore]
        public List<T> List => Result;

        [JsonIgnore]
        public List<T> Elements => Result;

        [JsonIgnore]
        public List<T> DataSet => Result;

        [JsonIgnore]
        public List<T> Data => Result;

        [JsonIgnore]
        public T ResultResponse => Entity;

        public List<T> GetList() => Result;

        public static new Response<T> ShowResponse(CommandResult commandResult) =>
            new Response<T> { Status = StatusCode.Error, Message = commandResult?.ResultMessage };

        public static Response<T> AsSuccess(IEnumerable<T> result)
        {
            return new Response<T> { Status = StatusCode.OK, Result = new List<T>(result ?? new List<T>()) };
        }
    }
}
