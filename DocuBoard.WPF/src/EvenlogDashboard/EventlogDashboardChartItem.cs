/*
 * Holds one chart point: a time, a count and a color string.
 */
using System;

namespace DocuBoard.WPF.Views.EvenlogDashboard
{
    public class EventlogDashboardChartItem
    {
        public DateTime Time { get; set; }

        public int Amount { get; set; }

        public string Color { get; set; }
    }
}
