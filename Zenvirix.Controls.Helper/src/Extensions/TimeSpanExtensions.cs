using System;
using System.Collections.Generic;
using Zenvirix.Controls.Resources;

namespace Zenvirix.Controls.Extensions
{
    /// <summary>
    /// Text forms of time spans for display.
    /// </summary>
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Writes the span as days, hours, minutes and seconds, leaving out parts that are zero,
        /// e.g. "2 Tage, 3 Stunden". A span below one second gives "0 Sekunden"; a negative span
        /// is written like its positive length with a leading minus.
        /// </summary>
        /// <param name="span">The time span.</param>
        /// <returns>The readable text.</returns>
        public static string ToReadableString(this TimeSpan span)
        {
            var sign = span < TimeSpan.Zero ? "-" : string.Empty;
            var length = span.Duration();

            var parts = new List<string>();
            AddPart(parts, length.Days, LocalizedStrings.TimeSpan_Tag, LocalizedStrings.TimeSpan_Tage);
            AddPart(parts, length.Hours, LocalizedStrings.TimeSpan_Stunde, LocalizedStrings.TimeSpan_Stunden);
            AddPart(parts, length.Minutes, LocalizedStrings.TimeSpan_Minute, LocalizedStrings.TimeSpan_Minuten);
            AddPart(parts, length.Seconds, LocalizedStrings.TimeSpan_Sekunde, LocalizedStrings.TimeSpan_Sekunden);

            if (parts.Count == 0)
                return $"0 {LocalizedStrings.TimeSpan_Sekunden}";

            return sign + string.Join(", ", parts);
        }

        private static void AddPart(List<string> parts, int value, string singular, string plural)
        {
            if (value == 0)
                return;

            parts.Add($"{value} {(value == 1 ? singular : plural)}");
        }
    }
}
