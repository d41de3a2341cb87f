/*
 * Maps each of the seven DayOfWeek members to its name from the LocalizedStrings resources,
 * starting with Sunday to match the enum order (Sunday is 0). Any integer cast to DayOfWeek
 * outside 0–6 reaches the default case and throws ArgumentOutOfRangeException.
 */
using System;

namespace Bradefen.Controls.Extensions
{
    public static class DateTimeExtensions
    {
        public static string ToLocalizedString(this DayOfWeek self)
        {
            switch (self)
            {
                case DayOfWeek.Sunday:
                    return Resources.LocalizedStrings.Sonntag;
                case DayOfWeek.Monday:
                    return Resources.LocalizedStrings.Montag;
                case DayOfWeek.Tuesday:
                    return Resources.LocalizedStrings.Dienstag;
                case DayOfWeek.Wednesday:                  
                    return Resources.LocalizedStrings.Mittwoch;
                case DayOfWeek.Thursday:
                    return Resources.LocalizedStrings.Donnerstag;
                case DayOfWeek.Friday:
                    return Resources.LocalizedStrings.Freitag;
                case DayOfWeek.Saturday:
                    return Resources.LocalizedStrings.Samstag;
                default:
                    throw new ArgumentOutOfRangeException("New weekday?!");
            }
        }
    }
}
