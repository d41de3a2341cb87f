/*
 * Message-less exception whose type alone carries meaning for callers that catch it.
 */
using System;

namespace RMM.Agent.Shared.Exceptions;

[Serializable]
public class AgentApiNotConnectedException : Exception
{
    public AgentApiNotConnectedException() : base()
    {
    }
}
