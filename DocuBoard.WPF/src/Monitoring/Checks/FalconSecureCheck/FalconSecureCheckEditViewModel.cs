/*
 * Backs the edit form for a FalconSecure monitoring check by holding one FalconSecureCheckInput
 * and exposing its fields as bindable properties. Each wrapper property reads straight through
 * CheckInput and falls back to a fixed value when CheckInput is null. It writes only when
 * CheckInput is not null and then raises change notifications for itself, and for CanCheckBreaches
 * where that depends on it. OnInitCreate builds a new check with explicit defaults, while
 * OnInitEdit rebuilds CheckInput from the JSON stored on the existing check.
 */
using System.Linq;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck
{
    /// <summary>
    /// ViewModel für die FalconSecure Check-Konfiguration
    /// </summary>
    public class FalconSecureCheckEditViewModel : MonCheckEditBaseViewModel
    {
        #region Felder

        /// <summary>
        /// The constructor fills this, so the wrapper properties have a target before either init
        /// method replaces it.
        /// </summary>
        private FalconSecureCheckInput _checkInput;

        #endregion Felder

        #region Initialisierungen

        public FalconSecureCheckEditViewModel()
        {
            _checkInput = new FalconSecureCheckInput();
        }

        #endregion Initialisierungen

        #region Properties

        /// <summary>
        /// Die FalconSecure Check-Konfiguration
        /// </summary>
        public FalconSecureCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        /// <summary>
        /// Name des Checks
        /// </summary>
        protected override string CheckName => Resources.LocalizedStrings.FalconSecureCheck_CheckName;

        /// <summary>
        /// Der eigentliche Check
        /// </summary>
        protected override MonCheckInputBase MonCheckInput => CheckInput;

        /// <summary>
        /// Returning null means this check carries no self-healing configuration.
        /// </summary>
        protected override MonSelfHealingInputBase MonSelfHealInput => null;

        /// <summary>
        /// Constant true; it does not read CheckInput.DeviceCheckEnabled.
        /// </summary>
        public bool DeviceCheckEnabled => true;

        public CVESeverity CveMinimumSeverity
        {
            // Falls back to Low while CheckInput is null, and the setter drops the value in that
            // case; VulnerabilityMinimumSeverity follows the same pattern.
            get => CheckInput?.CveMinimumSeverity ?? CVESeverity.Low;
            set
            {
                if (CheckInput != null)
                {
                    CheckInput.CveMinimumSeverity = value;
                    NotifyOfPropertyChange(nameof(CveMinimumSeverity));
                }
            }
        }

        public CVESeverity VulnerabilityMinimumSeverity
        {
            get => CheckInput?.VulnerabilityMinimumSeverity ?? CVESeverity.Low;
            set
            {
                if (CheckInput != null)
                {
                    CheckInput.VulnerabilityMinimumSeverity = value;
                    NotifyOfPropertyChange(nameof(VulnerabilityMinimumSeverity));
                }
            }
        }

        public System.Collections.Generic.List<CVESeverity> AvailableSeverities
        {
            // Builds a fresh list of every CVESeverity value on each read, ordered by the values'
            // underlying numbers.
            get => System.Enum.GetValues(typeof(CVESeverity)).Cast<CVESeverity>().ToList();
        }

        public bool CustomerCheckEnabled
        {
            get => CheckInput?.CustomerCheckEnabled ?? false;
            set
            {
                if (CheckInput != null)
                {
                    CheckInput.CustomerCheckEnabled = value;
                    NotifyOfPropertyChange(nameof(CustomerCheckEnabled));
                    // CanCheckBreaches depends on this flag, so its change is announced too;
                    // AdUserBreachesEnabled does the same.
                    NotifyOfPropertyChange(nameof(CanCheckBreaches));
                }
            }
        }

        public int ScoreThreshold
        {
            get => CheckInput?.ScoreThreshold ?? 70;
            set
            {
                if (CheckInput != null)
                {
                    // Clamps into 0..100 before storing: 150 becomes 100, -5 becomes 0, and 85
                    // stays 85. The notification is raised after clamping, so a binding can reread
                    // the stored number.
                    CheckInput.ScoreThreshold = System.Math.Max(0, System.Math.Min(100, value));
                    NotifyOfPropertyChange(nameof(ScoreThreshold));
                }
            }
        }

        public bool AdUserBreachesEnabled
        {
            // Falls back to true when CheckInput is null, unlike the false that OnInitCreate
            // stores for a new check.
            get => CheckInput?.AdUserBreachesEnabled ?? true;
            set
            {
                if (CheckInput != null)
                {
                    CheckInput.AdUserBreachesEnabled = value;
                    NotifyOfPropertyChange(nameof(AdUserBreachesEnabled));
                    NotifyOfPropertyChange(nameof(CanCheckBreaches));
                }
            }
        }

        public bool AdBreachCheckIncludePasswordBreaches
        {
            get => CheckInput?.AdBreachCheckIncludePasswordBreaches ?? true;
            set
            {
                if (CheckInput != null)
                {
                    CheckInput.AdBreachCheckIncludePasswordBreaches = value;
                    NotifyOfPropertyChange(nameof(AdBreachCheckIncludePasswordBreaches));
                }
            }
        }

        public bool AdBreachCheckIncludeAccountBreaches
        {
            get => CheckInput?.AdBreachCheckIncludeAccountBreaches ?? true;
            set
            {
                if (CheckInput != null)
                {
                    CheckInput.AdBreachCheckIncludeAccountBreaches = value;
                    NotifyOfPropertyChange(nameof(AdBreachCheckIncludeAccountBreaches));
                }
            }
        }

        /// <summary>
        /// True only when both flags are on; for example, customer check on with AD user breaches
        /// off gives false.
        /// </summary>
        public bool CanCheckBreaches => CustomerCheckEnabled && AdUserBreachesEnabled;
        #endregion Properties

        #region Methoden

        /// <summary>
        /// Die Daten für den Check werden geladen falls dieser noch nicht existiert
        /// </summary>
        protected override void OnInitCreate()
        {
            // New checks get the FalconSecure type and the EveryNintyMinutes interval.
            Check = new MonCheck(Bradefen.Interfaces.RMMMonitoring.MonCheckType.FalconSecure, Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.EveryNintyMinutes);
            // Explicit defaults for a new check: device check on, both severity floors at Low,
            // threshold 70, and the customer check and all AD breach options off.
            CheckInput = new FalconSecureCheckInput
            {
                DeviceCheckEnabled = true,
                CveMinimumSeverity = CVESeverity.Low,
                VulnerabilityMinimumSeverity = CVESeverity.Low,
                CustomerCheckEnabled = false,
                ScoreThreshold = 70,
                AdUserBreachesEnabled = false,
                AdBreachCheckIncludePasswordBreaches = false,
                AdBreachCheckIncludeAccountBreaches = false
            };
        }

        /// <summary>
        /// Die Daten für den Check werden geladen falls dieser schon existiert
        /// </summary>
        public override void OnInitEdit()
        {
            // When the check or its stored input is null, CheckInput keeps whatever it held
            // before, by default the instance from the constructor.
            if(Check?.CheckInput != null)
            {
                CheckInput = new FalconSecureCheckInput();
                // The stored string is deserialized as a FalconSecureInput, and FromRmmEntity
                // copies it into the fresh instance that was assigned to CheckInput just before.
                var checkInput = JsonConvert.DeserializeObject<FalconSecureInput>(Check.CheckInput);
                CheckInput.FromRmmEntity(checkInput);
            }
        }

        /// <summary>
        /// Returns true without touching WarningText, so no validation blocks saving this check.
        /// </summary>
        protected override bool CanSave()
        {
            // FalconSecure-Check akzeptiert immer Speicherung
            return true;
        }

        #endregion Methoden
    }
}
