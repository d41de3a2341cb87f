using System;
using System.Data.SqlTypes;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Date values that must fit a database date column.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Raises a date below the smallest database date (1 January 1753) to that date; other
        /// dates are returned unchanged.
        /// </summary>
        /// <param name="value">The date.</param>
        /// <returns>The date, at least the smallest database date.</returns>
        public static DateTime EnsureMinValue(this DateTime value)
        {
            var minValue = SqlDateTime.MinValue.Value;
            return value < minValue ? minValue : value;
        }
    }
}
