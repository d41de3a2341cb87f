/*
 * Generic reply wrapper with a status, a message, error text and a list of results.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;

namespace DocuBoard.Contracts.General
{
    [DataContract]
    public class Response<T>
    {
        /// <summary>
        /// As a static field of a generic class, it exists once per closed type.
        /// Response&lt;string&gt; and Response&lt;int&gt; each get their own shared instance, which
        /// the static constructor creates before first use.
        /// </summary>
        private static Response<T> response;

        public static Response<T> ResponseObject
        {
            get { return response; }
            set { response = value; }
        }

        [DataMember]
        public StatusCode Status { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Error { get; set; }

        /// <summary>
        /// Each new response starts with an empty result list rather than null.
        /// </summary>
        private List<T> result = new List<T>();

        [DataMember]
        public List<T> Result
        {
            get { return result; }
            set { result = value; }
        }

        static Response()
        {
            if (response == null)
            {
                response = new Response<T>();
            }
        }
    }
}
