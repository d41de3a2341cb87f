/*
 * Wraps a failed call to a URL; inner must be non-null because its message is read.
 */
using System;

namespace RMM.Agent.Shared.Exceptions;


[Serializable]
public class AgentApiException : Exception
{
    public AgentApiException(string url, Exception inner) : base($"Error while executing call to '{url}': '{inner.Message}'", inner)
    {
    }
}
