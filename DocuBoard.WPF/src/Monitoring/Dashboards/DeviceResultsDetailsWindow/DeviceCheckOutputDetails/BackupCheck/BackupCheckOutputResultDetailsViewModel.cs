/*
 * Caliburn.Micro screen that holds one BackupCheckOutput result for display. The caller creates it
 * and then calls Initialize, which copies the output, input, name, timestamp and result status
 * into bindable properties. Each setter goes through Set, so a bound view is notified of every
 * change. The screen loads and computes nothing itself, so everything shown comes from the values
 * passed to Initialize.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.BackupCheck;
using System;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.BackupCheck
{
    public class BackupCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Private fields

        private BackupCheckOutput _checkOutput;
        private BackupCheckInput _checkInput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;

        #endregion
        
        #region Constructor

        public BackupCheckOutputResultDetailsViewModel() 
        {
            // DisplayName, inherited from Screen, is the localized title that a hosting conductor
            // or window can show for this screen.
            DisplayName = LocalizedStrings.BackupCheckOutputResultDetailsViewModel_BackupCheckOutputResultDetailsViewModel_BackupCheckDetails; 
        }
        #endregion

        #region Public properties

        public BackupCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        public BackupCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }
        public MonCheckResult CheckResult
        {
            get => _checkResult;
            set => Set(ref _checkResult, value);
        }

        public DateTime ExecutedAt
        {
            get => _executedAt;
            set => Set(ref _executedAt, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }
        #endregion
        
        #region Public methods
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D,
            object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            // The as casts yield null instead of throwing when the caller passes an output or
            // input of another check type, so CheckOutput and CheckInput can be null afterward.
            CheckOutput = checkOutput as BackupCheckOutput;
            CheckInput = checkInput as BackupCheckInput;
            Name = name;
            ExecutedAt = executedAt;
            CheckResult = checkResult;
            // All of the work is synchronous, so the returned task has already completed.
            return Task.CompletedTask;
        }
        #endregion

    }
}
