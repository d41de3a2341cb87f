using Caliburn.Micro;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.UserProfile;
using CometBackupApi.Services.Comet;

namespace DocuBoard.WPF.Views.CometBackup.UiModels
{
    /// <summary>
    /// One run of a backup job in the job tree of a device.
    /// </summary>
    public class BackupJobModel : PropertyChangedBase
    {
        private readonly ICometService _cometService;
        private bool _isSelected;

        public BackupJobModel(BackupJobDetail job, ICometService cometService, BackupRuleConfig backupRuleConfig)
        {
            Job = job;
            _cometService = cometService;
            BackupRuleConfig = backupRuleConfig;
        }

        public BackupJobDetail Job { get; }

        public BackupRuleConfig BackupRuleConfig { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }
    }
}
