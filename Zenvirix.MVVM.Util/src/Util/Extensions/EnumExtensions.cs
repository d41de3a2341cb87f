using System;
using System.ComponentModel;
using System.Reflection;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Display texts of enum values.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Returns the text of the Description attribute on the enum value, or the name of the
        /// value when it has none. A value without a name (a combination or an undefined number)
        /// gives its number as text.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>The description.</returns>
        public static string GetEnumDescription(this Enum value)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name, BindingFlags.Public | BindingFlags.Static);
            var description = field?.GetCustomAttribute<DescriptionAttribute>();
            return description?.Description ?? name;
        }
    }
}
