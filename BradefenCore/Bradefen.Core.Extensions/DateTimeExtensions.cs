using System;

namespace Bradefen.Core.Extensions {
	/// <summary>
	/// Calendar helpers.
	/// </summary>
	public static class DateTimeExtensions {
		/// <summary>
		/// Seconds since 1970-01-01 UTC (an unspecified kind counts as local time).
		/// </summary>
		public static long DateTimeToUnixTimeStamp(this DateTime dateTime) {
			return new DateTimeOffset(dateTime).ToUnixTimeSeconds();
		}

		/// <summary>
		/// Local time of a count of seconds since 1970-01-01 UTC.
		/// </summary>
		public static DateTime UnixTimeStampToDateTime(this long unixTimeStamp) {
			return DateTimeOffset.FromUnixTimeSeconds(unixTimeStamp).LocalDateTime;
		}

		public static DateTime UnixTimeStampToDateTime(this int unixTimeStamp) {
			return UnixTimeStampToDateTime((long)unixTimeStamp);
		}

		public static DateTime StartOfDay(this DateTime dateTime) {
			return dateTime.Date;
		}

		/// <summary>
		/// The last tick of the day.
		/// </summary>
		public static DateTime EndOfDay(this DateTime dateTime) {
			return dateTime.Date.AddDays(1).AddTicks(-1);
		}

		public static DateTime? StartOfDay(this DateTime? dateTime) {
			return dateTime?.StartOfDay();
		}

		public static DateTime? EndOfDay(this DateTime? dateTime) {
			return dateTime?.EndOfDay();
		}

		public static DateTime IgnoreSeconds(this DateTime dateTime) {
			return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0, dateTime.Kind);
		}

		public static DateTime FirstDayOfMonth(DateTime dateTime) {
			return new DateTime(dateTime.Year, dateTime.Month, 1, 0, 0, 0, dateTime.Kind);
		}

		/// <summary>
		/// The last day of the given weekday in the month of dateTime.
		/// </summary>
		public static DateTime LastDayOfWeekInMonth(DateTime dateTime, DayOfWeek dayOfWeek) {
			var last = FirstDayOfMonth(dateTime).AddMonths(1).AddDays(-1);
			return last.AddDays(-(((int)last.DayOfWeek - (int)dayOfWeek + 7) % 7));
		}

		/// <summary>
		/// The occurrence-th day of the given weekday counted from dateTime on: dateTime itself where it is that
		/// weekday, else the next one, plus a week for every further occurrence.
		/// </summary>
		public static DateTime SelfOrNext(DateTime dateTime, DayOfWeek dayOfWeek, int occurrence) {
			var first = dateTime.AddDays(((int)dayOfWeek - (int)dateTime.DayOfWeek + 7) % 7);
			return first.AddDays(7 * Math.Max(occurrence - 1, 0));
		}

		/// <summary>
		/// The nearest day before dateTime that is the given weekday.
		/// </summary>
		public static DateTime GetPreviousDayOfWeek(this DateTime dateTime, DayOfWeek dayOfWeek) {
			int back = ((int)dateTime.DayOfWeek - (int)dayOfWeek + 7) % 7;
			return dateTime.AddDays(-(back == 0 ? 7 : back));
		}
	}
}
