using System;

namespace DocuBoard.Common
{
    /// <summary>
    /// An exception whose message is meant for debugging, not for the user.
    /// </summary>
    public class DebugException : Exception
    {
        public DebugException(string message) : base(message)
        {
        }
    }
}
