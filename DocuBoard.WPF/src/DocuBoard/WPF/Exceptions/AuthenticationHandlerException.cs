/*
 * Exception carrying an AuthenticationHandler, from which AuthenticationHandlerExceptionHandler
 * reads the missing right or license details. The base exception message is left at its default.
 */
using System;
using DocuBoard.WPF.Setup;

namespace DocuBoard.WPF.Exceptions
{
    [Serializable]
    public class AuthenticationHandlerException : Exception
    {
        public AuthenticationHandlerException(AuthenticationHandler authenticationHandler)
        {
            AuthenticationHandler = authenticationHandler;
        }

        public AuthenticationHandler AuthenticationHandler { get; set; }
    }
}
