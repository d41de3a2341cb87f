/*
 * Edits the settings of an HTTP monitoring check through the hooks of MonCheckEditBaseViewModel. A
 * new check starts as an HTTP check with a one-minute interval and an empty input. An existing
 * check has its stored JSON input parsed into CheckInput. CanSave rejects a blank URL and sets
 * WarningText to match, and no self-healing input is offered.
 */
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.HttpCheck;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HttpCheck
{
    public class MonHttpCheckEditViewModel : MonCheckEditBaseViewModel
    {
        #region Private Fields

        private MonHttpCheckInput _checkInput;

        #endregion Private Fields

        #region Public Properties

        public MonHttpCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        protected override string CheckName => LocalizedStrings.MonHttpCheckEditViewModel_WebseitenCheck;
        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase MonSelfHealInput => null;

        #endregion Public Properties

        #region Methods

        protected override void OnInitCreate()
        {
            Check = new MonCheck(MonCheckType.HTTP, MonCheckInterval.OneMinute);
            CheckInput = new MonHttpCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonHttpCheckInput();
            // Check must already hold the stored check at this point, because its CheckInput JSON
            // is deserialized and copied into the new input object here.
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<HttpCheckInput>(Check.CheckInput));
        }

        protected override bool CanSave()
        {
            if (string.IsNullOrWhiteSpace(CheckInput.Url))
            {
                WarningText = LocalizedStrings.CanSave_EsMussEineURLAngegebenWerden;
                return false;
            }

            // Resetting WarningText clears any warning left over from an earlier failed save
            // attempt.
            WarningText = string.Empty;
            return true;
        }

        #endregion Methods
    }
}
