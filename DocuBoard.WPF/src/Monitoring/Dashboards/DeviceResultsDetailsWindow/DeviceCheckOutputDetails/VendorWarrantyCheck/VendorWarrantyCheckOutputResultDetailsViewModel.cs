/*
 * Details screen for a vendor warranty check that only holds the check's data for the view to bind
 * to. Initialize copies its arguments into notifying properties and does nothing else. The view
 * model's state is therefore exactly what the last call passed in.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.VendorWarrantyCheck;
using System;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.VendorWarrantyCheck
{
    public class VendorWarrantyCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        private VendorWarrantyCheckOutput _checkOutput;
        private VendorWarrantyCheckInput _checkInput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;
        /// <summary>
        /// Sets DisplayName from the localized resources. The data properties stay unset until
        /// Initialize runs.
        /// </summary>
        public VendorWarrantyCheckOutputResultDetailsViewModel()
        {
            DisplayName = LocalizedStrings.VendorWarrantyCheckOutputResultDetailsViewModel_VendorWarrantyCheckOutputResultDetailsViewModel_HerstellergarantieCheckDetails;
        }

        public VendorWarrantyCheckOutput CheckOutput
        {
            get { return _checkOutput; }
            set
            {
                Set(ref _checkOutput, value, "CheckOutput");
            }
        }

        public VendorWarrantyCheckInput CheckInput
        {
            get { return _checkInput; }
            set
            {
                Set(ref _checkInput, value, "CheckInput");
            }
        }

        public MonCheckResult CheckResult
        {
            get { return _checkResult; }
            set
            {
                Set(ref _checkResult, value, "CheckResult");
            }
        }

        public DateTime ExecutedAt
        {
            get { return _executedAt; }
            set
            {
                Set(ref _executedAt, value, "ExecutedAt");
            }
        }



        public string Name
        {
            get { return _name; }
            set
            {
                Set(ref _name, value, "Name");
            }
        }


        /// <summary>
        /// Completes synchronously. The as casts give null instead of throwing when an argument has
        /// another type, so bindings to CheckOutput or CheckInput can see null. Each Set notifies
        /// the view only when the value changes.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            CheckOutput = checkOutput as VendorWarrantyCheckOutput;
            CheckInput = checkInput as VendorWarrantyCheckInput;
            Name = name;
            ExecutedAt = executedAt;
            CheckResult = checkResult;
            return Task.CompletedTask;
        }
    }
}
