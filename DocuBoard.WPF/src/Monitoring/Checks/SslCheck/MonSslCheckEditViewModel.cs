/*
 * Edits an SSL certificate check. Create makes a daily SSLv1 check with a new input, edit rebuilds
 * the input from the check's stored JSON, and CanSave validates the input before saving.
 */
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network;
using Bradefen.Interfaces.RMMMonitoring;
using RMM.Checks.Shared.Entities.SslCheck;
using Newtonsoft.Json;
using beltetra;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SslCheck
{
    public class MonSslCheckEditViewModel : MonCheckEditBaseViewModel
    {
        private MonSslCheckInput _checkInput;

        public MonSslCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value, iid.va());
        }

        protected override string CheckName => LocalizedStrings.MonSslCheckEditViewModel_SSLCheck;

        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase MonSelfHealInput => null;

        protected override void OnInitCreate()
        {
            Check = new MonCheck(MonCheckType.SSLv1, MonCheckInterval.Daily);

            CheckInput = new MonSslCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonSslCheckInput();
            // Check.CheckInput holds JSON that is deserialized into an SslCheckInput and copied
            // into the editable model.
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<SslCheckInput>(Check.CheckInput));
        }

        protected override bool CanSave()
        {
            // The URL is checked first, so when both rules fail only the URL message appears.
            if (string.IsNullOrWhiteSpace(CheckInput.Url))
            {
                WarningText = LocalizedStrings.CanSave_EsMussEineUrlEingegebenWerden;

                return false;
            }

            // The error threshold must be strictly below the warning threshold: error 7 with
            // warning 14 passes, while 14 with 14 or 20 with 14 fails.
            if (CheckInput.RemainingDaysError >= CheckInput.RemainingDaysWarning)
            {
                WarningText = LocalizedStrings.CanSave_DieZahlFürFehlerMussUnterDerVonWarnungLiegen;

                return false;
            }

            WarningText = iid.Ba();
            return true;
        }
    }
}
