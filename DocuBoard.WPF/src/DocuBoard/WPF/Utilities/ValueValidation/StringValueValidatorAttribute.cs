/*
 * Property attribute that checks a string against optional emptiness and length rules and throws
 * an ArgumentException with a localized message naming Name at the first rule broken. The checks
 * run in this order: not empty, maximum length, minimum length. A MaxLength or MinLength of 0
 * turns that check off.
 */
using DocuBoard.WPF.Resources;
using System;

namespace DocuBoard.WPF.Utilities.ValueValidation
{
    [AttributeUsage(AttributeTargets.Property)]
    public class StringValueValidatorAttribute : ValueValidatorAttribute
    {
        public string Name { get; set; }
        public bool NotEmpty { get; set; }
        public int MinLength { get; set; }
        public int MaxLength { get; set; }

        public override void Validate(object value)
        {
            // Null is treated as an empty string; a value that is not a string fails the cast.
            var stringValue = (string)value ?? string.Empty;
            
            if (NotEmpty && string.IsNullOrWhiteSpace(stringValue))
            {
                throw new ArgumentException(string.Format(LocalizedStrings.StringValueValidatorAttribute_Validate__0__darf_nicht_leer_sein_, Name));
            }
            
            if (MaxLength > 0 && stringValue.Length > MaxLength)
            {
                throw new ArgumentException(string.Format(LocalizedStrings.StringValueValidatorAttribute_Validate__0__darf_nicht_länger_als__1__Zeichen_sein_, Name, MaxLength));
            }
            
            // An empty value passes the minimum check unless NotEmpty is set, so the field can
            // stay blank: with MinLength 3, "" passes and "ab" fails.
            if (MinLength > 0 && (NotEmpty || stringValue.Length > 0) && stringValue.Length < MinLength)
            {
                throw new ArgumentException(string.Format(LocalizedStrings.StringValueValidatorAttribute_Validate__0__darf_nicht_kürzer_als__1__Zeichen_sein_, Name, MinLength));
            }
        }
    }
}
