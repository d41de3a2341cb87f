/*
 * Holds the state and save action for a dialog where the user enters an estimated progress
 * percentage for one helpdesk item. The constructor converts tracked seconds to hours and derives
 * the current progress from the planned duration. The save command stays disabled until an
 * estimate is entered. It then sends the estimate through the connector and closes the dialog with
 * true on success.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Controls.HelpdeskEstimatedProgress.Interfaces;
using DevExpress.Mvvm;
using ViewModelBase = Bradefen.Controls.Entities.ViewModelBase;

namespace Bradefen.Controls.HelpdeskEstimatedProgress.Views
{
    public class HelpdeskEstimatedProgressDialogViewModel : ViewModelBase
    {
        private readonly IHelpdeskEstimatedProgressConnector _connector;

        private int _helpdeskI3D;
        private int? _estimatedProgress;
        private float? _plannedDurationInHours;
        private float? _progress;
        private float? _trackedTime;

        public string DialogTitle { get { return "Fortschrittsschätzung"; } }

        public int MinWidth { get { return 460; } }
        public int MinHeight { get { return 250; } }

        public int? EstimatedProgress
        {
            get => _estimatedProgress;
            set => SetProperty(ref _estimatedProgress, value, nameof(EstimatedProgress));
        }
        public float? PlannedDurationInHours
        {
            get => _plannedDurationInHours;
            set => SetProperty(ref _plannedDurationInHours, value, nameof(PlannedDurationInHours));
        }
        public float? TrackedTime
        {
            get => _trackedTime;
            set => SetProperty(ref _trackedTime, value, nameof(TrackedTime));
        }
        public float? Progress
        {
            get => _progress;
            set => SetProperty(ref _progress, value, nameof(Progress));
        }
        public ICommand SaveHelpdeskEstimatedProgressCommand { get; }

        /// <summary>
        /// trackedTime arrives in seconds, while plannedDurationInHours is in hours and may be
        /// null.
        /// </summary>
        public HelpdeskEstimatedProgressDialogViewModel(IHelpdeskEstimatedProgressConnector connector, int helpdeskI3D, float? plannedDurationInHours, int trackedTime)
        {
            SaveHelpdeskEstimatedProgressCommand = new AsyncCommand(SaveHelpdeskEstimatedProgress, CanSave);

            _connector = connector;
            _helpdeskI3D = helpdeskI3D;
            PlannedDurationInHours = plannedDurationInHours;
            // Converts seconds to hours, for example 5400 / 3600 = 1.5.
            TrackedTime = trackedTime / 3600f;
            // Tracked hours as a percentage of planned hours, for example 1.5 * 100 / 3 = 50. A
            // missing or zero plan gives null instead of a division by zero.
            Progress = PlannedDurationInHours == null || PlannedDurationInHours == 0 ? null : TrackedTime * 100 / PlannedDurationInHours;
            // Starting at null keeps the save command disabled until the user enters an estimate.
            EstimatedProgress = null;
        }

        /// <summary>
        /// Also serves as the command's can-execute check.
        /// </summary>
        public bool CanSave()
        {
            return EstimatedProgress != null;
        }

        private async Task SaveHelpdeskEstimatedProgress()
        {
            // Re-checked here so that EstimatedProgress.Value below is never read while it is
            // null.
            if (!CanSave()) return;

            var result = await _connector.AddEstimatedProgressForHelpdesk(_helpdeskI3D, EstimatedProgress.Value);
            // A failed save is shown and the dialog stays open, so the estimate can be saved again.
            if (!result.IsSuccess)
            {
                MessageBox.Show(result.Message, "Fehler beim Speichern", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Reached only after a successful save.
            CloseWindow(true);
        }



    }
}
