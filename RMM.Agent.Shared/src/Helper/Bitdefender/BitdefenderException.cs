/*
 * Wraps helper failures, keeping the underlying cause as the inner exception.
 */
using System;

namespace RMM.Agent.Shared.Helper.Bitdefender;

public class BitdefenderException : Exception
{
    public BitdefenderException(string message, Exception unauthorized) : base(message, unauthorized)
    {
    }
}
