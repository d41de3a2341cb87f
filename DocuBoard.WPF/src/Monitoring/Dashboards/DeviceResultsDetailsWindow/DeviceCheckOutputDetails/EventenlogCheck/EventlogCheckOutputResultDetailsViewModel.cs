/*
 * Holds the details of one event-log check run for display in a Caliburn.Micro screen. Initialize
 * takes a generic check output plus run metadata and, only when the output is an
 * EventlogCheckOutput, copies the output, input, event entries, name, time and result into
 * bindable properties. Each property setter goes through Caliburn's Set, which raises a change
 * notification when the value differs, so bound views refresh as Initialize assigns them.
 */
using System;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using RMM.Checks.Shared.Entities;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EventenlogCheck
{
    /// <summary>
    /// Detail screen for an event-log check run, listing the reported event entries.
    /// </summary>
    public class EventlogCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Private fields

        /// <summary>
        /// Holds the last output accepted by Initialize and is replaced only when another
        /// EventlogCheckOutput arrives.
        /// </summary>
        private RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckOutput _checkOutput;
        /// <summary>
        /// Null whenever the input given to Initialize is missing or of another type, because it is
        /// assigned with a type test that does not throw.
        /// </summary>
        private RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckInput _checkInput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;
        private IObservableCollection<RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckOutputEntry> _eventlogCheckOutputEntries;

        #endregion

        #region Constructor

        /// <summary>
        /// The title comes from localized resources, so the screen has a caption even before
        /// Initialize runs.
        /// </summary>
        public EventlogCheckOutputResultDetailsViewModel()
        {
            DisplayName = LocalizedStrings.EventlogCheckOutputResultDetailsViewModel_EventlogCheckOutputResultDetailsViewModel_EventlogCheckDetails;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Initialize replaces this collection as a whole rather than refilling it, so the view
        /// sees a property change and rebinds to the new list.
        /// </summary>
        public IObservableCollection<RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckOutputEntry> EventlogCheckOutputEntries
        {
            get => _eventlogCheckOutputEntries;
            set => Set(ref _eventlogCheckOutputEntries, value);
        }

        public RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        public RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }
        public MonCheckResult CheckResult
        {
            get => _checkResult;
            set => Set(ref _checkResult, value);
        }

        public DateTime ExecutedAt
        {
            get => _executedAt;
            set => Set(ref _executedAt, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }
        #endregion
        
        #region Public methods

        /// <summary>
        /// Only checkOutput, checkInput, name, executedAt and checkResult are read here, and both
        /// paths return an already completed task because the work is synchronous.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D,
            object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            // For a null output or one of another type, nothing is assigned, including name, time
            // and result. The screen then stays empty.
            if (!(checkOutput is RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckOutput eventlogCheckOutput))
            {
                return Task.CompletedTask;
            }

            CheckOutput = eventlogCheckOutput;
            // A mismatched input does not stop the output from being shown; it only leaves
            // CheckInput null.
            CheckInput = checkInput as RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckInput;

            // The entries are copied into a new BindableCollection on each call. A missing entry
            // list gives an empty collection, so the list is never null after a successful
            // Initialize.
            EventlogCheckOutputEntries = new BindableCollection<RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckOutputEntry>(eventlogCheckOutput.EventEntries.EmptyIfNull());

            // A rejected output returns before these lines, so values from an earlier successful
            // call stay on the screen.
            Name = name;
            ExecutedAt = executedAt;
            CheckResult = checkResult;
            return Task.CompletedTask;
        }
        #endregion


    }
}
