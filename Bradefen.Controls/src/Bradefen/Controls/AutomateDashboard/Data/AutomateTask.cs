/*
 * One entry of the dashboard's Tasks list: name and description are fixed at construction, the
 * description defaulting to empty, while Status stays settable.
 */
using System.Windows;

namespace Bradefen.Controls.AutomateDashboard.Data
{
    public class AutomateTask
    {
        private AutomateTaskStatus _status;

        public AutomateTask(AutomateTaskStatus status, string name, string description = "")
        {
            Status = status;
            Name = name;
            Description = description;
        }

        public AutomateTaskStatus Status
        {
            get => _status;
            set
            {
                _status = value;
            }
        }

        public string Name { get; }

        public string Description { get; }
    }

    /// <summary>
    /// Values the status visibility converter compares against its parameter.
    /// </summary>
    public enum AutomateTaskStatus
    {
        Started,
        Paused,
        Finished
    }
}
