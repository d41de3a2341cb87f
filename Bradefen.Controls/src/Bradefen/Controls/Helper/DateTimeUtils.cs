/*
 * Treats null, and any date on or before 1 January 1901 such as DateTime.MinValue, as invalid.
 */
using System;

namespace Bradefen.Controls.Helper
{
    public static class DateTimeUtils
    {
        public static bool IsNullOrInvalid(DateTime? dateTime)
        {
            if (dateTime.HasValue)
            {
                return dateTime <= new DateTime(1901, 1, 1);
            }

            return true;
        }
    }
}
