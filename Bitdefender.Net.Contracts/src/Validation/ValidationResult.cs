/*
 * The base result is always valid and its ThrowIfInvalid does nothing. The generic form
 * accumulates failures in Errors through Register, and subclasses define IsValid and one message
 * per flag.
 */
using System;
using System.Text;

namespace Bitdefender.Net.Contracts.Validation
{
    public class ValidationResult
    {
        public virtual bool IsValid => true;

        public virtual void ThrowIfInvalid()
        {
        }
    }

    public abstract class ValidationResult<T, TEnum> : ValidationResult
        where TEnum : Enum
    {
        public TEnum Errors { get; protected set; }

        public abstract void Register(TEnum flag);

        public sealed override void ThrowIfInvalid()
        {
            if (IsValid)
                return;

            // The message starts with a newline and holds one line per flag set in Errors, and the
            // full flag value is kept on the exception.
            StringBuilder builder = new StringBuilder("\n");
            foreach (TEnum errorFlag in EnumUtils.GetFlags(Errors))
            {
                string message = GetMessageForEnum(errorFlag);
                builder.AppendLine(message);
            }

            throw new ValidationException<TEnum>(builder.ToString(), Errors);
        }

        protected abstract string GetMessageForEnum(TEnum value);
    }
}
