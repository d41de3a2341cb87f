/*
 * Exception thrown when a token request fails or when the server responds with an error to a
 * password change.
 */
using System;

namespace PassMan.Client
{
    public class PassManAuthException : Exception
    {
        public PassManAuthException()
        {}
        public PassManAuthException(string message) : base(message)
        {}
        public PassManAuthException(string message, Exception inner) : base(message, inner)
        {}
    }
}
