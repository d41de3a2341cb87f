/*
 * Edits the thresholds of a Microsoft backup check and converts them to and from
 * MSBackupCheckInput. The default constructor sets defaults of 3 days to warning, 7 days to error
 * and a 30-day window to examine; the entity constructor then overwrites all three with the loaded
 * values.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Checks.Backup;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.MSBackupCheck;
namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup
{
    public class MonMsBackupCheckInput : MonCheckInputBase
    {
        public MonMsBackupCheckInput()
        {
            MaxAgeInDaysWarning = 3;
            MaxAgeInDaysError = 7;
            TimespanToCheckInDays = 30;
        }

        public MonMsBackupCheckInput(MSBackupCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        private int _maxAgeInDaysWarning;

        public int MaxAgeInDaysWarning
        {
            get { return _maxAgeInDaysWarning; }
            set { Set(ref _maxAgeInDaysWarning, value); }
        }

        private int _maxAgeInDaysError;

        public int MaxAgeInDaysError
        {
            get { return _maxAgeInDaysError; }
            set { Set(ref _maxAgeInDaysError, value); }
        }

        private int _timespanToCheckInDays;

        public int TimespanToCheckInDays
        {
            get { return _timespanToCheckInDays; }
            set { Set(ref _timespanToCheckInDays, value); }
        }

        public override object ToRmmEntity()
        {
            return new MSBackupCheckInput
            {
                MaxAgeInDaysError = MaxAgeInDaysError,
                MaxAgeInDaysWarning = MaxAgeInDaysWarning,
                TimespanToCheckInDays = TimespanToCheckInDays
            };
        }

        /// <summary>
        /// Sealed, so no subclass override can run while the entity constructor calls this method
        /// on a partly built object.
        /// </summary>
        public sealed override void FromRmmEntity(object checkInput)
        {
            // A wrong input type throws InvalidCastException, and a null input fails on the next
            // line.
            var msBackupInput = (MSBackupCheckInput)checkInput;

            MaxAgeInDaysWarning = msBackupInput.MaxAgeInDaysWarning;
            MaxAgeInDaysError = msBackupInput.MaxAgeInDaysError;
            TimespanToCheckInDays = msBackupInput.TimespanToCheckInDays;
        }
    }
}
