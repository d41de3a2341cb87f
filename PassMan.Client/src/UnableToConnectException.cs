/*
 * Thrown by PassManWebClient when a request cannot reach the server, which lets callers tell that
 * apart from an HTTP error reply.
 */
using System;

namespace PassMan.Client
{
    public class UnableToConnectException : Exception
    {
        public UnableToConnectException()
        {
        }
        public UnableToConnectException(string message) : base(message)
        {
        }
        public UnableToConnectException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
