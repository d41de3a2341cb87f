/*
 * Edits a performance monitoring check with separate CPU and memory sections, each switched on by
 * its own flag. A new check gets an hourly interval and a blank input, while an existing one is
 * rebuilt from its stored JSON. CanSave requires at least one section to be active, and each
 * active section must have its error percent strictly above its warning percent. Limits of an
 * inactive section are not validated.
 */
using System;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.Monitoring.Checks.PerformanceCheck
{
    public class MonPerformanceCheckEditViewModel : MonCheckEditBaseViewModel
    {
        private MonPerformanceCheckInput _checkInput;
        public MonPerformanceCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }
        protected override string CheckName => LocalizedStrings.MonPerformanceCheckEditViewModel_PerformanceCheck;
        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase? MonSelfHealInput => null;

        protected override void OnInitCreate()
        {
            Check = new MonCheck(Bradefen.Interfaces.RMMMonitoring.MonCheckType.Performance, Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every60Min);
            CheckInput = new MonPerformanceCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonPerformanceCheckInput();
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PerformanceCheck.PerformanceCheckInput>(Check.CheckInput));
        }

        protected override bool CanSave()
        {
            // With both flags off, nothing would be monitored, so saving is blocked before any
            // limits are looked at.
            if(!CheckInput.ActivateCpuMonitoring && !CheckInput.ActivateMemoryMonitoring)
            {
                WarningText = LocalizedStrings.MonPerformanceCheckEditViewModel_CanSave_Es_muss_mindestens_eine_Performanceprüfung_aktiviert_sein_;
                return false;
            }

            // The CPU limits are checked first. With CPU active at warning 80 and error 80, the
            // CPU message shows even if the memory limits are also wrong.
            if(CheckInput.ActivateCpuMonitoring && CheckInput.ProcessorCheckConfiguration.ErrorPercent <= CheckInput.ProcessorCheckConfiguration.WarningPercent)
            {
                WarningText = LocalizedStrings.MonPerformanceCheckEditViewModel_CanSave_DerCPUSchwellwertFürWarnungMussUnterDemVonFehlerLiegen;
                return false;
            }

            // The memory limits only count when memory monitoring is on. For example, memory
            // warning 90 and error 70 are ignored while that flag is off.
            if(CheckInput.ActivateMemoryMonitoring && CheckInput.MemoryCheckConfiguration.ErrorPercent <= CheckInput.MemoryCheckConfiguration.WarningPercent)
            {
                WarningText = LocalizedStrings.MonPerformanceCheckEditViewModel_CanSave_DerRAMSchwellwertFürWarnungMussUnterDemVonFehlerLiegen;
                return false;
            }
            // Clearing WarningText on success removes any message left by an earlier failed check.
            WarningText = String.Empty;
            return true;
        }

    }
}
