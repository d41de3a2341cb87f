/*
 * Models a ping check: a target, an optional trace route, a number of tries and the minimum
 * successful pings for the warning and success states. Conversion to the RMM PingCheckInput entity
 * strips a leading http or https scheme from the target. Conversion from the entity fills any
 * missing counts with values derived from the number of tries.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network
{
    public class MonPingCheckInput : MonCheckInputBase
    {
        private bool _enableTraceRoute;
        private int? _minimumPingsWarning;

        private int? _minimumPingsSuccess;
        private string _target;

        private int? _tries;

        /// <summary>
        /// Defaults of 4 tries with thresholds at 3 for warning and 4 for success match what
        /// FromRmmEntity derives when the entity leaves all three null.
        /// </summary>
        public MonPingCheckInput()
        {
            Tries = 4;
            MinimumPingsWarning = 3;
            MinimumPingsSuccess = 4;
        }

        public MonPingCheckInput(RMM.Checks.Shared.Entities.PingCheck.PingCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        public string Target
        {
            get => _target;
            set => Set(ref _target, value);
        }

        public bool EnableTraceRoute
        {
            get => _enableTraceRoute;
            set => Set(ref _enableTraceRoute, value);
        }

        public int? Tries
        {
            get => _tries;
            set => Set(ref _tries, value);
        }

        public int? MinimumPingsWarning
        {
            get => _minimumPingsWarning;
            set => Set(ref _minimumPingsWarning, value);
        }

        public int? MinimumPingsSuccess
        {
            get => _minimumPingsSuccess;
            set => Set(ref _minimumPingsSuccess, value);
        }

        public override object ToRmmEntity()
        {
            if (Target.StartsWith("http://"))
            {
                Target = Target.Substring(7);
            }

            if (Target.StartsWith("https://"))
            {
                Target = Target.Substring(8);
            }

            return new RMM.Checks.Shared.Entities.PingCheck.PingCheckInput
            {
                Target = Target,
                EnableTraceRoute = EnableTraceRoute,
                Tries = Tries,
                MinimumPingsWarning = MinimumPingsWarning,
                MinimumPingsSuccess = MinimumPingsSuccess
            };
        }

        /// <summary>
        /// The cast throws InvalidCastException for another entity type. The values are assigned in
        /// order because the later fallbacks read the Tries value stored just before them.
        /// </summary>
        public override void FromRmmEntity(object checkInput)
        {
            var input = (RMM.Checks.Shared.Entities.PingCheck.PingCheckInput)checkInput;
            Target = input.Target;
            EnableTraceRoute = input.EnableTraceRoute;
            Tries = input.Tries ?? 4;
            // Example: with Tries 6 and both thresholds null, warning becomes 5 and success 6;
            // Tries is never null here, so the subtraction gives a number.
            MinimumPingsWarning = input.MinimumPingsWarning ?? Tries - 1;
            MinimumPingsSuccess = input.MinimumPingsSuccess ?? Tries;
        }
    }
}
