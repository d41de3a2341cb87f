using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Bradefen.Controls.MyDay.Controls.Scheduler
{
    /// <summary>
    /// Background of one hour of the scheduler: a line at the top, the hour as caption and a
    /// dotted line for every further interval.
    /// </summary>
    public class MyDaySchedulerTimePeriodBackground : Grid
    {
        public string Caption { get; set; }
        public int IntervalCount { get; set; } = 1;
        public bool ShowCaption { get; set; }

        public MyDaySchedulerTimePeriodBackground()
        {
            Loaded += (s, e) => Build();
        }

        private void Build()
        {
            Children.Clear();
            RowDefinitions.Clear();
            for (int i = 0; i < IntervalCount; i++)
            {
                RowDefinitions.Add(new RowDefinition());
                var line = new Rectangle
                {
                    Height = 1,
                    VerticalAlignment = VerticalAlignment.Top,
                    Fill = Brushes.LightGray,
                    StrokeDashArray = i == 0 ? null : new DoubleCollection { 2, 2 },
                    Stroke = i == 0 ? null : Brushes.LightGray
                };
                SetRow(line, i);
                Children.Add(line);
            }

            if (ShowCaption)
            {
                var caption = new TextBlock { Text = Caption, Margin = new Thickness(4, 2, 0, 0), Foreground = Brushes.Gray };
                SetRowSpan(caption, IntervalCount);
                Children.Add(caption);
            }
        }
    }
}
