/*
 * Looks up an enum value through its LocalizedEnumAttribute key, with the attribute's default text
 * as the fallback.
 */
using GarteRex.Interfaces.Localization;
using System;
using System.Reflection;

namespace DocuBoard.BL.Localization
{
    public static class BradefenLocalizationExtensions
    {
        public static string GetLocalizedString(this BradefenLocalization self, Enum value)
        {
            Type type = value.GetType();
            var field = type.GetField(value.ToString());
            var attribute = field.GetCustomAttribute<LocalizedEnumAttribute>();
            // An enum member without the attribute gives null rather than any text.
            if (attribute == null)
                return null;

            return self.GetLocalizedString(attribute.Key, attribute.DefaultText);
        }
    }
}
