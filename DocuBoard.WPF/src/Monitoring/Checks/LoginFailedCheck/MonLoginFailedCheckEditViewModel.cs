/*
 * Edits a failed-login monitoring check. A new check gets a blank input, while an existing one is
 * rebuilt from its stored JSON. CanSave requires the error count to be strictly above the warning
 * count and reports the reason in WarningText.
 */
using System;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.Monitoring.Checks.LoginFailedCheck
{
    public class MonLoginFailedCheckEditViewModel : MonCheckEditBaseViewModel
    {
        private MonLoginFailedCheckInput _checkInput;
        public MonLoginFailedCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        protected override string CheckName => LocalizedStrings.MonLoginFailedCheckEditViewModel_FehlgeschlageneLoginversucheCheck;
        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase? MonSelfHealInput => null;

        protected override void OnInitCreate()
        {
            // New checks of this type are created with a 24-hour interval.
            Check = new MonCheck(Bradefen.Interfaces.RMMMonitoring.MonCheckType.LoginsFailed, Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every24Hours);
            CheckInput = new MonLoginFailedCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonLoginFailedCheckInput();
            // The stored JSON is deserialized into the shared LoginFailedCheckInput entity and
            // copied into a fresh input object.
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.LoginFailedCheck.LoginFailedCheckInput>(Check.CheckInput));
        }

        protected override bool CanSave()
        {
            // Equal values are rejected: warning 5 with error 5 fails, while error 6 passes.
            if(CheckInput.Error <= CheckInput.Warning)
            {
                WarningText = LocalizedStrings.MonLoginFailedCheckEditViewModel_CanSave_DieAnzahlDerVersucheFürFehlerMüssenHöherLiegenAlsBeiWarnung;
                return false;
            }
            WarningText = String.Empty;
            return true;
        }

    }
}
