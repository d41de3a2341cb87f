using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Bradefen.Controls.MyDay.Controls.Scheduler;

namespace Bradefen.Controls.MyDay
{
    /// <summary>
    /// Shows the day overviews of several employees side by side.
    /// </summary>
    public class MyDayEmployeeOverviewView : UserControl
    {
        /// <summary>
        /// The scheduler drawn for the given overview, or null when it is not shown.
        /// </summary>
        public MyDaySchedulerBase GetTimeLineControl(MyDayEmployeeOverview overview)
        {
            return FindSchedulers(this).FirstOrDefault(f => f.DataContext == overview);
        }

        private static System.Collections.Generic.IEnumerable<MyDaySchedulerBase> FindSchedulers(DependencyObject parent)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is MyDaySchedulerBase scheduler)
                {
                    yield return scheduler;
                }
                foreach (var nested in FindSchedulers(child))
                {
                    yield return nested;
                }
            }
        }
    }
}
