/*
 * Exceptions for failed validation. The base form carries only the message, and the generic form
 * also exposes the failed-rule flags so callers can test individual rules.
 */
using System;

namespace Bitdefender.Net.Contracts.Validation
{
    public class ValidationException : Exception
    {
        public ValidationException(string message)
            : base(message)
        {
        }
    }

    public class ValidationException<TEnum> : ValidationException
        where TEnum : Enum
    {
        public ValidationException(string message, TEnum errorFlags)
            : base(message)
        {
            ErrorFlags = errorFlags;
        }

        public TEnum ErrorFlags { get; }
    }
}
