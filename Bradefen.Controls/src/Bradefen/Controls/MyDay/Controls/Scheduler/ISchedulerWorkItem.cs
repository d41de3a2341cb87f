/*
 * Describes a scheduler entry with a settable start, end and caption, plus a read-only optional
 * minimum end given as a TimeSpan.
 */
using System;

namespace Bradefen.Controls.MyDay.Controls.Scheduler
{
	public interface ISchedulerWorkItem
	{
		DateTime StartTime { get; set; }
		DateTime EndTime { get; set; }

		TimeSpan? MinimumEndTime { get; }
		string Caption { get; set; }
	}
}
