using System;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Defines an object hierarchy to validate type operations.
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// determines if the type is an enumerator and allows for empty values.
        /// </summary>
        /// <param name="t">the type to inspect.</param>
        /// <returns>true if the type is an enumerator and supports empty values, otherwise false.</returns>
        public static bool IsNullableEnum(this Type t)
        {
            // GetUnderlyingType gives null for anything that is not Nullable<T>, so a plain enum
            // returns false.
            Type underlyingType = Nullable.GetUnderlyingType(t);
            return (underlyingType != null) && underlyingType.IsEnum;
        }
    }
}
