using Newtonsoft.Json;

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

        [JsonIgnore]
        public int I3D { get => Id; set => Id = value; }

        /// <summary>
        /// The customer a call on a customer's items is for (GetAssetManagementDnsServerList).
        /// </summary>
        public int CustomerI3D { get; set; }

        [JsonIgnore]
        public int ObjectId { get => Id; set => Id = value; }

        /// <summary>
        /// Plain values a call takes beside its data (in order).
        /// </summary>
        public object[] ExtendedParameters { get; set; }

        public int Skip { get; set; }

        public int Take { get; set; }

        /// <summary>
        /// The data of a call sent without a data type; older callers set it as Data, Filter or Model.
        /// </summary>
        public object PayLoad { get; set; }

        [JsonIgnore]
        public object Data { get => PayLoad; set => PayLoad = value; }

        [JsonIgnore]
        public object Filter { get => PayLoad; set => PayLoad = value; }

        [JsonIgnore]
        public object Model { get => PayLoad; set => PayLoad = value; }

        [JsonIgnore]
        public object Entity { get => PayLoad; set => PayLoad = value; }

        [JsonIgnore]
        public object Body { get => PayLoad; set => PayLoad = value; }

        /// <summary>
        /// This request's ticket and id with <paramref name="body"/> as its data.
        /// </summary>
        public Request<TBody> SetBody<TBody>(TBody body) => new Request<TBody>(body) { Ticket = Ticket, Id = Id };

        /// <summary>
        /// SetBody under the name older callers use.
        /// </summary>
        public Request<TBody> SetReqObject<TBody>(TBody requestObject) => SetBody(requestObject);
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

        public new T Data { get; set; }
    }
}
