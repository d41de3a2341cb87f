using System;
using Bradefen.Controls.MyDay.WorkItems;

namespace Bradefen.Controls.MyDay.Controls.Scheduler
{
    /// <summary>
    /// The time span in which two work items overlap.
    /// </summary>
    public class MyDayWorkItemConflict
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public MyDayWorkItemViewModel First { get; set; }
        public MyDayWorkItemViewModel Second { get; set; }
    }
}
