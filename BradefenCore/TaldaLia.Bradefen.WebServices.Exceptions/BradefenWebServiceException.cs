using System;
using System.Net;

namespace TaldaLia.Bradefen.WebServices.Exceptions
{
    /// <summary>
    /// Thrown when a web service call gets no readable answer (an HTTP error status or an empty body).
    /// </summary>
    [Serializable]
    public class BradefenWebServiceException : Exception
    {
        public BradefenWebServiceException(string methodName, HttpStatusCode httpStatusCode, string message)
            : base($"{methodName}: {(int)httpStatusCode} {message}")
        {
            MethodName = methodName;
            HttpStatusCode = httpStatusCode;
        }

        public string MethodName { get; }

        public HttpStatusCode HttpStatusCode { get; }
    }
}
