/*
 * Editor for a one-time warranty check: creating starts from an empty input, while editing
 * rebuilds the input from the JSON stored on the existing check. The base view model works through
 * the overridden members, which expose CheckInput as the check input and no self-healing input.
 * CanSave only allows saving when the error threshold for remaining days lies below the warning
 * threshold, and it reports a failure through WarningText.
 */
using System;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.VendorWarrantyCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.VendorWarrantyCheck
{
    public class MonVendorWarrantyCheckEditViewModel : MonCheckEditBaseViewModel
    {
        private MonVendorWarrantyCheckInput _checkInput;
        private BindableCollection<WarrantySettingsType> _customVendorSettings;
        public MonVendorWarrantyCheckEditViewModel()
        {
            CustomVendorSettings = new BindableCollection<WarrantySettingsType>();
            // Offers every WarrantySettingsType except Hostname and None as a custom vendor
            // setting.
            CustomVendorSettings.AddRange(Enum.GetValues(typeof(WarrantySettingsType)).Cast<WarrantySettingsType>().Where(x => x != WarrantySettingsType.Hostname && x != WarrantySettingsType.None));
        }

        public MonVendorWarrantyCheckInput CheckInput { get => _checkInput; set => Set(ref _checkInput, value); }
        public BindableCollection<WarrantySettingsType> CustomVendorSettings { get => _customVendorSettings; set => Set(ref _customVendorSettings, value); }
        protected override string CheckName => LocalizedStrings.MonVendorWarrantyCheckEditViewModel_GarantieCheck;
        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase MonSelfHealInput => null;
        protected override void OnInitCreate()
        {
            Check = new MonCheck(MonCheckType.WarrantyCheck, MonCheckInterval.OneTime);
            CheckInput = new MonVendorWarrantyCheckInput();
        }
        public override void OnInitEdit()
        {
            CheckInput = new MonVendorWarrantyCheckInput();
            // Check.CheckInput holds JSON of the shared VendorWarrantyCheckInput type, and
            // FromRmmEntity maps it onto the editable input.
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<VendorWarrantyCheckInput>(Check.CheckInput));
        }
        protected override bool CanSave()
        {
            // The error value must be strictly lower than the warning value; e.g. warning 30 with
            // error 10 passes, while error 30 with warning 30 fails because equal values are
            // rejected too.
            if(CheckInput.RemainingDaysError >= CheckInput.RemainingDaysWarning)
            {
                WarningText = LocalizedStrings.CanSave_DieZahlFürFehlerMussUnterDerVonWarnungLiegen;
                return false;
            }
            // A passing check clears any warning text left from an earlier failed attempt.
            WarningText = string.Empty;
            return true;
        }
    }
}
