/*
 * Holds a warning limit and an error limit for one EvteTo resource. Each limit is either a fixed
 * amount or a fraction, and its defaults depend on whether the resource is RAM or a datastore.
 * Assigning LimitFixed resets both limits to the defaults for the chosen mode. In fixed mode, the
 * values shown here are the entity's values divided by 1024 three times, and ToRmmEntity
 * multiplies them back. Fractional values pass through unchanged.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.EvteToCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.EvteTo
{
    public class MonEvteToCheckLimitConfiguration : PropertyChangedBase
    {
        /// <summary>
        /// The _isRam flag is fixed at construction and chooses only which set of defaults
        /// SetDefaultValues applies.
        /// </summary>
        private readonly bool _isRam;
        private decimal _limitError;
        private bool _limitFixed;
        private decimal _limitWarning;

        public MonEvteToCheckLimitConfiguration(bool isRam)
        {
            _isRam = isRam;
            // Assigning LimitFixed runs SetDefaultValues, so a new instance starts with the
            // fractional defaults: 0.7 and 0.85 for RAM, and 0.2 and 0.1 otherwise.
            LimitFixed = false;
        }

        public MonEvteToCheckLimitConfiguration(EvteToCheckLimitConfiguration config, bool isRam)
        {
            _isRam = isRam;
            // Order matters here. Assigning LimitFixed resets the limits to defaults, so the
            // entity's limits must be copied after this line or they would be overwritten.
            LimitFixed = config.LimitFixed;

            if (LimitFixed)
            {
                // For example, an entity warning of 32212254720 becomes 32212254720 / 1024 / 1024
                // / 1024 = 30.
                LimitWarning = config.LimitWarning / 1024M / 1024M / 1024M;
                LimitError = config.LimitError / 1024M / 1024M / 1024M;
            }
            else
            {
                LimitWarning = config.LimitWarning;
                LimitError = config.LimitError;
            }
        }


        public bool LimitFixed
        {
            get => _limitFixed;
            set
            {
                // SetDefaultValues runs on every assignment, even when the value does not change,
                // so any assignment discards the limits that are currently set.
                Set(ref _limitFixed, value);
                SetDefaultValues();
            }
        }

        public decimal LimitWarning
        {
            get => _limitWarning;
            set => Set(ref _limitWarning, value);
        }

        public decimal LimitError
        {
            get => _limitError;
            set => Set(ref _limitError, value);
        }

        private void SetDefaultValues()
        {
            if (LimitFixed)
            {
                if (_isRam)
                {
                    LimitWarning = 6M;
                    LimitError = 8M;
                }
                else
                {
                    LimitWarning = 30M;
                    LimitError = 40M;
                }
            }
            else
            {
                if (_isRam)
                {
                    LimitWarning = .7M;
                    LimitError = .85M;
                }
                else
                {
                    LimitWarning = .2M;
                    LimitError = .1M;
                }
            }
        }

        public EvteToCheckLimitConfiguration ToRmmEntity()
        {
            var input = new EvteToCheckLimitConfiguration
            {
                LimitFixed = LimitFixed,
                LimitWarning = LimitWarning,
                LimitError = LimitError
            };

            // The initializer above already copied the raw limits, and this branch overwrites
            // them. In fixed mode, a warning of 30 becomes 30 × 1024³ = 32212254720.
            if (LimitFixed)
            {
                input.LimitWarning = ((LimitWarning * 1024) * 1024) * 1024;
                input.LimitError = ((LimitError * 1024) * 1024) * 1024;
            }
            else
            {
                input.LimitWarning = LimitWarning;
                input.LimitError = LimitError;
            }

            return input;
        }
    }
}
