using System;
using System.Collections.Generic;
using System.Linq;

namespace Bradefen.Core.Extensions {
	/// <summary>
	/// Day lists for calendars; weeks start on Monday.
	/// </summary>
	public static class DateTimeHelper {
		public static DateTime GetFirstDayOfMonth(DateTime date) {
			return new DateTime(date.Year, date.Month, 1);
		}

		public static DateTime GetFirstDayOfWeek(DateTime date) {
			return date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
		}

		/// <summary>
		/// The Sunday that ends the week of the date.
		/// </summary>
		public static DateTime GetLastDayOfWeek(DateTime date) {
			return GetFirstDayOfWeek(date).AddDays(6);
		}

		public static DateTime GetLastDayOfMonth(DateTime date) {
			return GetFirstDayOfMonth(date).AddMonths(1).AddDays(-1);
		}

		/// <summary>
		/// The Friday of the week of the date.
		/// </summary>
		public static DateTime GetLastDayOfWorkWeek(DateTime date) {
			return GetFirstDayOfWeek(date).AddDays(4);
		}

		/// <summary>
		/// The Mondays of the given number of weeks up to the week of the date, oldest first.
		/// </summary>
		public static List<DateTime> GetPreviousMondays(DateTime date, int count) {
			var monday = GetFirstDayOfWeek(date);
			return Enumerable.Range(0, count).Select(f => monday.AddDays(-7 * (count - 1 - f))).ToList();
		}

		/// <summary>
		/// Every date of the month that falls on the given weekday.
		/// </summary>
		public static List<DateTime> GetDaysInMonth(int year, int month, DayOfWeek dayOfWeek) {
			return Enumerable.Range(1, DateTime.DaysInMonth(year, month))
				.Select(f => new DateTime(year, month, f))
				.Where(f => f.DayOfWeek == dayOfWeek)
				.ToList();
		}

		/// <summary>
		/// The seven days starting with the given date.
		/// </summary>
		public static List<DateTime> GetDaysInWeek(int year, int month, int day) {
			var start = new DateTime(year, month, day);
			return Enumerable.Range(0, 7).Select(f => start.AddDays(f)).ToList();
		}

		/// <summary>
		/// Every day from start to end, both included.
		/// </summary>
		public static List<DateTime> GetDaysInRange(DateTime start, DateTime end) {
			var result = new List<DateTime>();
			for (var day = start.Date; day <= end.Date; day = day.AddDays(1)) {
				result.Add(day);
			}
			return result;
		}

		/// <summary>
		/// The days from start to end, both included, without Saturdays and Sundays.
		/// </summary>
		public static List<DateTime> GetWorkDaysInRange(DateTime start, DateTime end) {
			return GetDaysInRange(start, end).Where(f => f.DayOfWeek != DayOfWeek.Saturday && f.DayOfWeek != DayOfWeek.Sunday).ToList();
		}
	}
}
