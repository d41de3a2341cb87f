using System.Windows;
using Bradefen.Controls.MyDay.WorkItems;

namespace Bradefen.Controls.MyDay.Controls.Scheduler
{
    public enum NeededAction
    {
        None,
        Generate,
        Update
    }

    /// <summary>
    /// A work item together with the view that draws it on the scheduler.
    /// </summary>
    public class WorkItemViewModelWithView
    {
        public MyDayWorkItemViewModel ViewModel { get; set; }
        public FrameworkElement View { get; set; }
        public NeededAction NextAction { get; set; }
        public double DurationInSeconds { get; set; }
        public bool IsInGroup { get; set; }
        public bool IsMultipleDaysLong => ViewModel.EndTime.Date > ViewModel.StartTime.Date;

        public bool Overlaps(WorkItemViewModelWithView other)
        {
            return ViewModel.StartTime < other.ViewModel.EndTime && other.ViewModel.StartTime < ViewModel.EndTime;
        }
    }
}
