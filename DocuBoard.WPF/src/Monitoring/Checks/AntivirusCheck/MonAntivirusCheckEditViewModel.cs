/*
 * Edit view model for an antivirus check that plugs its input into the base editor's create and
 * edit flow. Create starts a daily check with an empty input, and edit rebuilds the input from the
 * check's stored JSON. No self-healing input is offered, and saving is always allowed.
 */
#nullable enable
using RMM.Checks.Shared.Entities.Antivirus;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.Monitoring.Checks.AntivirusCheck
{
    public class MonAntivirusCheckEditViewModel : MonCheckEditBaseViewModel
    {
        
        private MonAntivirusCheckInput? _checkInput;
        
        public MonAntivirusCheckInput CheckInput
        {
            // The null-forgiving getter relies on OnInitCreate or OnInitEdit having assigned the
            // input first.
            get => _checkInput!;
            set => Set(ref _checkInput, value);
        }

        protected override string CheckName => Resources.LocalizedStrings.MonAntivirusCheckEditViewModel_AntivirusCheck;
        protected override MonCheckInputBase MonCheckInput => CheckInput;
        /// <summary>
        /// Returning null means the base sees no self-healing settings for this check type.
        /// </summary>
        protected override MonSelfHealingInputBase? MonSelfHealInput => null;

        protected override void OnInitCreate()
        {
            Check = new MonCheck(MonCheckType.AntivirusCheck, MonCheckInterval.D);
            CheckInput = new MonAntivirusCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonAntivirusCheckInput();
            // Check.CheckInput holds a serialized AntivirusCheckInput, and FromRmmEntity copies
            // its values into the new editable input.
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<AntivirusCheckInput>(Check.CheckInput)!);
        }

        protected override bool CanSave()
        {
            return true;
        }
    }
}
