/*
 * Thrown by CheckTwoFactor when the token server demands a two-factor code.
 */
using System;

namespace PassMan.Client
{
    public class PassManTwoFactorException : Exception
    {
        public PassManTwoFactorException(string message) : base(message)
        {
        }
    }
}
