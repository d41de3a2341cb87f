/*
 * Abstract base for property validator attributes; the string validator reports a failed check by
 * throwing from Validate.
 */
using System;

namespace DocuBoard.WPF.Utilities.ValueValidation;

[AttributeUsage(AttributeTargets.Property)]
public abstract class ValueValidatorAttribute : Attribute
{
    public abstract void Validate(object value);
}
