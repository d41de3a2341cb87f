/*
 * Holds a warning limit and an error limit as fractions, each clamped to the range 0.01 to 1 on
 * every assignment. It copies them to and from HyperVCheckLimitConfiguration. Unlike the EvteTo
 * limit, it has no fixed mode and no unit conversion.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.HyperVCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.HyperV
{
    public class MonHyperVCheckLimitConfiguration : PropertyChangedBase
    {
        private decimal _limitError;
        private decimal _limitWarning;

        /// <summary>
        /// The error limit comes before the warning limit, which callers must follow when passing
        /// defaults.
        /// </summary>
        public MonHyperVCheckLimitConfiguration(decimal limitError, decimal limitWarning)
        {
            LimitError = limitError;
            LimitWarning = limitWarning;
        }

        public MonHyperVCheckLimitConfiguration(HyperVCheckLimitConfiguration config)
        {
            LimitWarning = config.LimitWarning;
            LimitError = config.LimitError;
        }

        public decimal LimitWarning
        {
            get => _limitWarning;
            set
            {
                // Values are clamped rather than rejected: 0 becomes 0.01 and 1.5 becomes 1. The
                // two limits are clamped independently, so nothing keeps the warning below the
                // error.
                if (value < .01M)
                    value = .01M;

                if (value > 1M)
                    value = 1M;

                Set(ref _limitWarning, value);
            }
        }

        public decimal LimitError
        {
            get => _limitError;
            set
            {
                if (value < .01M)
                    value = .01M;

                if (value > 1M)
                    value = 1M;

                Set(ref _limitError, value);
            }
        }

        /// <summary>
        /// Because the setters clamp, the entity always receives values in the range 0.01 to 1.
        /// </summary>
        public HyperVCheckLimitConfiguration ToRmmEntity()
        {
            return new HyperVCheckLimitConfiguration
            {
                LimitWarning = LimitWarning,
                LimitError = LimitError
            };
        }
    }
}
