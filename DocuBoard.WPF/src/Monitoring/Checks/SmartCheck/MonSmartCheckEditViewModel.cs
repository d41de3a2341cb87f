/*
 * Edit model for a SMART check. Creating starts a new check on a fifteen-minute interval with an
 * empty input. Editing rebuilds the input from the JSON stored on Check. It supplies no
 * self-healing input and sets no validation rule of its own.
 */
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.SmartCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SmartCheck
{
    public class MonSmartCheckEditViewModel : MonCheckEditBaseViewModel
    {
        #region Properties

        private MonSmartCheckInput _checkInput;

        public MonSmartCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        protected override string CheckName => LocalizedStrings.SmartCheck;

        protected override MonCheckInputBase MonCheckInput => CheckInput;

        protected override MonSelfHealingInputBase MonSelfHealInput => null;

        #endregion

        #region On init

        protected override void OnInitCreate()
        {
            Check = new MonCheck(Bradefen.Interfaces.RMMMonitoring.MonCheckType.Smart, Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.FifteenMinutes);
            CheckInput = new MonSmartCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonSmartCheckInput();
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<SmartCheckInput>(Check.CheckInput));
        }

        #endregion

        #region Validation

        /// <summary>
        /// Returns true without touching WarningText, so this model adds no condition for saving.
        /// </summary>
        protected override bool CanSave()
        {
            return true;
        }

        #endregion
    }
}
