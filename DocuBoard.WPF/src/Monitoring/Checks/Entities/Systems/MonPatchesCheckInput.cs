/*
 * View-model for a patches check, holding warning and error limits, flags for which updates to
 * include and how to check, and an optional maximum age in days. ToRmmEntity and FromRmmEntity
 * copy every property one to one with PatchesCheckInput, so a new setting needs a field, a
 * property and a line in both methods. The two limits are clamped in their setters, which also
 * applies to values loaded from an entity. No setter depends on another, so the loading order does
 * not matter.
 */
using RMM.Checks.Shared.Entities.PatchesCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
    public class MonPatchesCheckInput : MonCheckInputBase
    {
        private int _errorLimit;
        private bool _includeDriverUpdates;
        private bool _includeOptionalUpdates;
        private int _warningLimit;
        private int? _maximalAgeDays;
        private bool _checkHistory;
        private bool _warnIfRebootRequired;
        private bool _onlyCheckForPolicyRelatedUpdates;
        private bool _ignoreExcludedWindowsUpdates;

        public MonPatchesCheckInput()
        {
            // Defaults for new checks; the entity constructor overwrites them through
            // FromRmmEntity.
            WarningLimit = 5;
            ErrorLimit = 10;
        }

        public MonPatchesCheckInput(PatchesCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        public bool IncludeOptionalUpdates
        {
            get => _includeOptionalUpdates;
            set => Set(ref _includeOptionalUpdates, value);
        }

        public bool IncludeDriverUpdates
        {
            get => _includeDriverUpdates;
            set => Set(ref _includeDriverUpdates, value);
        }

        public int WarningLimit
        {
            get => _warningLimit;
            set {
                // The warning limit has a floor of 1, so 0 or a negative value is stored as 1.
                if (value < 1)
                    value = 1;

                Set(ref _warningLimit, value);
            }
        }

        public int ErrorLimit
        {
            get => _errorLimit;
            set {
                // The error limit only rejects negatives: 0 is kept and -5 becomes 0, with no
                // comparison against WarningLimit.
                if (value < 0)
                    value = 0;

                Set(ref _errorLimit, value);
            }
        }

        /// <summary>
        /// Null unless set, and a null passes through both conversions unchanged.
        /// </summary>
        public int? MaximalAgeDays
        {
            get => _maximalAgeDays;
            set => Set(ref _maximalAgeDays, value);
        }

        public bool CheckHistory { get => _checkHistory; set => Set(ref _checkHistory, value); }
        public bool WarnIfRebootRequired { get => _warnIfRebootRequired; set => Set(ref _warnIfRebootRequired, value); }
        public bool IgnoreExcludedWindowsUpdates { get => _ignoreExcludedWindowsUpdates; set => Set(ref _ignoreExcludedWindowsUpdates, value); }

        public bool OnlyCheckForPolicyRelatedUpdates
        {
            get => _onlyCheckForPolicyRelatedUpdates;
            set => Set(ref _onlyCheckForPolicyRelatedUpdates, value);
        }

        public override object ToRmmEntity()
        {
            return new PatchesCheckInput {
                IncludeOptionalUpdates = IncludeOptionalUpdates,
                IncludeDriverUpdates = IncludeDriverUpdates,
                WarningLimit = WarningLimit,
                ErrorLimit = ErrorLimit,
                MaximalAgeDays = MaximalAgeDays,
                CheckHistory = CheckHistory,
                WarnIfRebootRequired = WarnIfRebootRequired,
                OnlyCheckForPolicyRelatedUpdates = OnlyCheckForPolicyRelatedUpdates,
                IgnoreExcludedWindowsUpdates = IgnoreExcludedWindowsUpdates

            };
        }

        public override void FromRmmEntity(object checkInput)
        {
            var input = (PatchesCheckInput)checkInput;

            IncludeOptionalUpdates = input.IncludeOptionalUpdates;
            IncludeDriverUpdates = input.IncludeDriverUpdates;
            WarningLimit = input.WarningLimit;
            ErrorLimit = input.ErrorLimit;
            MaximalAgeDays = input.MaximalAgeDays;
            CheckHistory = input.CheckHistory;
            WarnIfRebootRequired = input.WarnIfRebootRequired;
            OnlyCheckForPolicyRelatedUpdates = input.OnlyCheckForPolicyRelatedUpdates;
            IgnoreExcludedWindowsUpdates = input.IgnoreExcludedWindowsUpdates;
        }
    }
}
