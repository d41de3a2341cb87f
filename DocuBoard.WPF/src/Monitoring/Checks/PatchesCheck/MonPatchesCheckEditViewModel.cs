/*
 * Edits a pending-patches monitoring check. A new check starts with a blank input, while an
 * existing one is deserialized from its stored JSON into CheckInput. CanSave requires ErrorLimit
 * to be strictly above WarningLimit, and a command resets MaximalAgeDays to 0.
 */
using System;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Newtonsoft.Json;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Checks.PatchesCheck
{
    public class MonPatchesCheckEditViewModel : MonCheckEditBaseViewModel
    {
        public MonPatchesCheckEditViewModel()
        {
            // The clear command has no can-execute check, so it is always enabled; it needs
            // CheckInput to be set before it runs.
            ClearMaxAgeCommand = new DelegateCommand(ClearMaxAge);
        }
        public ICommand ClearMaxAgeCommand { get; private set; }
        private MonPatchesCheckInput _checkInput;
        public MonPatchesCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        protected override string CheckName => LocalizedStrings.MonPatchesCheckEditViewModel_AusstehendePatchesCheck;
        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase? MonSelfHealInput => null;

        protected override void OnInitCreate()
        {
            Check = new MonCheck(Bradefen.Interfaces.RMMMonitoring.MonCheckType.Patches, Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every24Hours);
            CheckInput = new MonPatchesCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonPatchesCheckInput();
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PatchesCheck.PatchesCheckInput>(Check.CheckInput));
        }

        protected override bool CanSave()
        {
            // Equal limits fail: warning 10 with error 10 is rejected, while error 11 is accepted.
            if(CheckInput.ErrorLimit <= CheckInput.WarningLimit)
            {
                WarningText = LocalizedStrings.MonPatchesCheckEditViewModel_CanSave_DerSchwellwertFürWarnungMussUnterDemVonFehlerLiegen;
                return false;
            }
            WarningText = String.Empty;
            return true;
        }

        private void ClearMaxAge()
        {
            CheckInput.MaximalAgeDays = 0;
        }
    }
}
