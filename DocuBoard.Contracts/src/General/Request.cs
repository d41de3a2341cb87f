using System;
using System.Runtime.Serialization;
namespace DocuBoard.Contracts.General
{
    [DataContract]
    public class Request<T>
    {
        /// <summary>
        /// Session Id of the Client
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Timestamp of the request
        /// </summary>
        [DataMember]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Request Data
        /// </summary>
        [DataMember]
        public T Data { get; set; }

        /// <summary>
        /// Ticket for the Request
        /// </summary>
        [DataMember]
        public string Ticket { get; set; }

        /// <summary>
        /// TimeStamp is set to local time only at construction. Deserialization skips the
        /// constructor, so a received request keeps the sender's value.
        /// </summary>
        public Request()
        {
            TimeStamp = DateTime.Now;
        }
    }
}
