/*
 * Holds a start time, an end time, a description and a WPF element to show them, with no logic of
 * its own.
 */
using System;

namespace Bradefen.Controls.MyDay.WorkItems
{
    public class MissingWorkTimeViewModel
    {
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public string Description { get; set; }

        public System.Windows.UIElement View { get; set; }
    }
}
