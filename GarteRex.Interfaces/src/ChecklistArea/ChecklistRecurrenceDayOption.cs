/*
 * Day choices for recurrence, each with a German display name in its Description attribute.
 */
using System.ComponentModel;

namespace GarteRex.Interfaces.ChecklistArea {
	/// <summary>
	/// Sunday is 0 through Saturday 6, matching System.DayOfWeek; Workday, Weekendday and Day
	/// follow as 7 to 9.
	/// </summary>
	public enum ChecklistRecurrenceDayOption {
		[Description("Sonntag")]
		Sunday,
		[Description("Montag")]
		Monday,
		[Description("Dienstag")]
		Tuesday,
		[Description("Mittwoch")]
		Wednesday,
		[Description("Donnerstag")]
		Thursday,
		[Description("Freitag")]
		Friday,
		[Description("Samstag")]
		Saturday,
		[Description("Arbeitstag")]
		Workday,
		[Description("Wochenendtag")]
		Weekendday,
		[Description("Tag")]
		Day
	}
}
