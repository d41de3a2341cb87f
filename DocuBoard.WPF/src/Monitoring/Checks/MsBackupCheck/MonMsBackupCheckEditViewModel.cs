/*
 * Edits a backup monitoring check with two age limits in days and a check timespan, all kept in
 * CheckInput. New checks start blank, and existing ones are rebuilt from their stored JSON.
 * CanSave requires warning < error < timespan.
 */
using System;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.Monitoring.Checks.MsBackupCheck
{
    public class MonMsBackupCheckEditViewModel : MonCheckEditBaseViewModel
    {
        private MonMsBackupCheckInput _checkInput;
        public MonMsBackupCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        protected override string CheckName => LocalizedStrings.MonMsBackupCheckEditViewModel_MSBackupCheck;
        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase? MonSelfHealInput => null;

        protected override void OnInitCreate()
        {
            Check = new MonCheck(Bradefen.Interfaces.RMMMonitoring.MonCheckType.MS_Backup, Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every24Hours);
            CheckInput = new MonMsBackupCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonMsBackupCheckInput();
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.MSBackupCheck.MSBackupCheckInput>(Check.CheckInput));
        }

        protected override bool CanSave()
        {
            // Any broken ordering blocks saving. For example, warning 3, error 7 and timespan 7
            // fail because error is not below timespan.
            if(CheckInput.MaxAgeInDaysError <= CheckInput.MaxAgeInDaysWarning
                || CheckInput.MaxAgeInDaysError >= CheckInput.TimespanToCheckInDays
                || CheckInput.MaxAgeInDaysWarning >= CheckInput.TimespanToCheckInDays)
            {
                // The timespan message wins whenever a limit reaches the timespan, even if error ≤
                // warning too. Only warning 3, error 2 and timespan 10 gets the
                // error-versus-warning message.
                if(CheckInput.MaxAgeInDaysError >= CheckInput.TimespanToCheckInDays || CheckInput.MaxAgeInDaysWarning >= CheckInput.TimespanToCheckInDays)
                {
                    WarningText = LocalizedStrings.Pruefzeitraum_muss_groeßer_als_die_Grenzwerte_sein;
                }
                else
                {
                    WarningText = LocalizedStrings.MonApplicationCheckEditViewModel_CanSave_DerWertFürFehlerMussÜberDemFürWarnungLiegen;
                }
                return false;
            }
            WarningText = String.Empty;
            return true;
        }

    }
}
