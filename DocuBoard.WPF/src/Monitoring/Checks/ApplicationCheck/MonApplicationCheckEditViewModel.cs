/*
 * Edit view model for an application check that feeds a check input and an application
 * self-healing input into the base editor. Create starts an hourly check with empty inputs, and
 * edit deserializes both inputs from the check's stored JSON. CanSave runs its rules in order,
 * puts the first failure's message in WarningText and clears the text once every rule passes.
 */
#nullable enable
using RMM.Checks.Shared.Entities.ApplicationCheck;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ApplicationCheck
{
    public class MonApplicationCheckEditViewModel : MonCheckEditBaseViewModel
    {
        private MonApplicationCheckInput? _checkInput;
        private MonApplicationSelfHealingInput? _selfHealInput;
        
        public MonApplicationCheckInput CheckInput
        {
            get => _checkInput!;
            set => Set(ref _checkInput, value);
        }
        public MonApplicationSelfHealingInput SelfHealInput
        {
            get => _selfHealInput!;
            set => Set(ref _selfHealInput, value);
        }

        protected override string CheckName => Resources.LocalizedStrings.AnwendungsCheck;
        protected override MonCheckInputBase MonCheckInput => CheckInput;
        /// <summary>
        /// Self-healing settings reach the base only when at least one action is switched on;
        /// otherwise the base sees null.
        /// </summary>
        protected override MonSelfHealingInputBase? MonSelfHealInput => SelfHealEnabled ? SelfHealInput : null;

        private bool SelfHealEnabled => SelfHealInput.StartApplicationIfNotRunning || SelfHealInput.RestartRunningApplications;

        protected override void OnInitCreate()
        {
            Check = new MonCheck(MonCheckType.ApplicationCheck, MonCheckInterval.H);
            CheckInput = new MonApplicationCheckInput();
            SelfHealInput = new MonApplicationSelfHealingInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonApplicationCheckInput();
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<ApplicationCheckInput>(Check.CheckInput)!);
            SelfHealInput = new MonApplicationSelfHealingInput();
            // A blank SelfHealingInput leaves the new default input in place instead of
            // deserializing.
            if(!string.IsNullOrWhiteSpace(Check.SelfHealingInput))
                SelfHealInput.FromRmmEntity(JsonConvert.DeserializeObject<ApplicationSelfHealingInput>(Check.SelfHealingInput)!);
        }

        protected override bool CanSave()
        {
            if (string.IsNullOrWhiteSpace(CheckInput.ApplicationName))
            {
                WarningText = Resources.LocalizedStrings.MonApplicationCheckEditViewModel_CanSave_DerNameDerAnwendungMussBefülltSein;
                return false;
            }

            // The limits are compared only when both use the same kind of limit. For example,
            // warning 80 and error 80 fail because the warning must stay strictly below the error,
            // while limits of mixed kinds are never compared.
            if (CheckInput.RamLimitWarning.LimitIsFixed == CheckInput.RamLimitError.LimitIsFixed &&
                CheckInput.RamLimitWarning.Limit >= CheckInput.RamLimitError.Limit)
            {
                WarningText = Resources.LocalizedStrings.MonApplicationCheckEditViewModel_CanSave_DerWertFürFehlerMussÜberDemFürWarnungLiegen;
                return false;
            }

            // A start path is required only when start-if-not-running is enabled; restarting
            // running applications needs no path.
            if (SelfHealInput.StartApplicationIfNotRunning && string.IsNullOrWhiteSpace(SelfHealInput.StartApplicationPath))
            {
                WarningText = Resources.LocalizedStrings.MonApplicationCheckEditViewModel_CanSave_DerPfadFürDasSelfHealingDarfNichtLeerSein;
                return false;
            }

            // Clearing the text after all rules pass removes any warning left from an earlier
            // failed attempt.
            WarningText = "";
            return true;
        }
    }
}
