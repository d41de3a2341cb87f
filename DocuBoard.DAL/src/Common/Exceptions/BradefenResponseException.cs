/*
 * Wraps a service Response in an exception whose message is the response's message.
 */
using System;

using Bradefen.Host.Messages;

namespace DocuBoard.DAL.Common.Exceptions;

[Serializable]
public class BradefenResponseException : Exception
{
    public Response Response { get; }

    public BradefenResponseException(Response response) : base(response.Message)
    {
        Response = response;
    }
}
