/*
 * Holds the settings of the RMM backup check (protected item guid, schedule handling,
 * not-yet-executed handling and history depth in days) as bindable properties for
 * MonBackupCheckInput. The entity constructor copies them from a shared RmmBackupCheckInput, and
 * ToRMMEntity copies them back into a new one.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.BackupCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup
{
    public class MonRmmBackupCheckInput : PropertyChangedBase
    {
        public MonRmmBackupCheckInput()
        {
        }

        public MonRmmBackupCheckInput(RmmBackupCheckInput rmmBackupCheckInput)
        {
            // A null source leaves the defaults: null guid, both flags false and 0 days of
            // history.
            if (rmmBackupCheckInput == null)
            {
                return;
            }
            ProtectedItemGuid = rmmBackupCheckInput.ProtectedItemGuid;
            ConsiderScheduleSettings = rmmBackupCheckInput.ConsiderScheduleSettings;
            ErrorOnNotYetExecuted = rmmBackupCheckInput.ErrorOnNotYetExecuted;
            CheckHistoryRetroactiveInDays = rmmBackupCheckInput.CheckHistoryRetroactiveInDays;
        }

        public RmmBackupCheckInput ToRMMEntity()
        {
            return new RmmBackupCheckInput
            {
                ProtectedItemGuid = ProtectedItemGuid,
                ConsiderScheduleSettings = ConsiderScheduleSettings,
                ErrorOnNotYetExecuted = ErrorOnNotYetExecuted,
                CheckHistoryRetroactiveInDays = CheckHistoryRetroactiveInDays
            };
        }

        private string _protectedItemGuid;
        public string ProtectedItemGuid
        {
            get { return _protectedItemGuid; }
            set { Set(ref _protectedItemGuid, value); }
        }

        /// <summary>
        /// A plain auto-property, unlike the others, so changing it raises no PropertyChanged
        /// notification through Set.
        /// </summary>
        public bool ConsiderScheduleSettings { get; set; }

        private int _checkHistoryRetroactiveInDays;
        public int CheckHistoryRetroactiveInDays
        {
            get { return _checkHistoryRetroactiveInDays; }
            set { Set(ref _checkHistoryRetroactiveInDays, value); }
        }

        private bool _errorOnNotYetExecuted;
        public bool ErrorOnNotYetExecuted
        {
            get { return _errorOnNotYetExecuted; }
            set { Set(ref _errorOnNotYetExecuted, value); }
        }
    }
}
