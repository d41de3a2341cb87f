using System.Collections.Generic;

namespace Bradefen.Controls.MyDay.Controls.Scheduler
{
    /// <summary>
    /// Work items whose times overlap one another, directly or through a chain of items.
    /// </summary>
    public class OverlappingItemGroups
    {
        public List<WorkItemViewModelWithView> Items { get; } = new List<WorkItemViewModelWithView>();
    }
}
