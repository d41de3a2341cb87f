/*
 * Edits a backup check's settings: job guid, SQL credentials, the backup type and one nested
 * configuration each for Arcserve, Veeam PowerShell and the RMM backup check. FromRmmEntity loads
 * a shared BackupCheckInput into the bindable properties and sub-objects, decrypting the stored
 * SQL password. ToRmmEntity builds a new entity from them and encrypts the password with
 * StringCipher. All three nested configurations are carried along whatever BackupCheckType is
 * selected.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Checks.Backup;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup
{
    public class MonBackupCheckInput : MonCheckInputBase
    {
        /// <summary>
        /// Creating all three nested configurations up front keeps them non-null, which ToRmmEntity
        /// relies on when it calls ToRMMEntity on each without a check.
        /// </summary>
        public MonBackupCheckInput()
        {
            ArcserveConfiguration = new MonArcserveBackupCheckInput();
            VeeamPsConfiguration = new MonVeeamPSCheckInput();
            RmmBackupCheckConfiguration = new MonRmmBackupCheckInput();
        }

        /// <summary>
        /// Runs the default constructor first, so the nested objects exist before FromRmmEntity
        /// replaces them with loaded ones.
        /// </summary>
        public MonBackupCheckInput(RMM.Checks.Shared.Entities.BackupCheck.BackupCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        private string _jobGuid;

        public string JobGuid
        {
            get { return _jobGuid; }
            set { Set(ref _jobGuid, value); }
        }

        private bool _useIntegratedSecurity;

        public bool UseIntegratedSecurity
        {
            get { return _useIntegratedSecurity; }
            set
            {
                // Switching integrated security on clears both credentials; switching it off
                // leaves them empty and restores nothing.
                Set(ref _useIntegratedSecurity, value);
                if (value)
                {
                    SqlUsername = "";
                    SqlPassword = "";
                }
            }
        }

        private string _sqlUsername;

        public string SqlUsername
        {
            get { return _sqlUsername; }
            set { Set(ref _sqlUsername, value); }
        }

        private string _sqlPassword;

        public string SqlPassword
        {
            get { return _sqlPassword; }
            set { Set(ref _sqlPassword, value); }
        }

        private RMM.Checks.Shared.Entities.BackupCheck.BackupCheckType _backupCheckType;

        public RMM.Checks.Shared.Entities.BackupCheck.BackupCheckType BackupCheckType
        {
            get { return _backupCheckType; }
            set { Set(ref _backupCheckType, value); }
        }

        private MonArcserveBackupCheckInput _arcserveConfiguration;

        public MonArcserveBackupCheckInput ArcserveConfiguration
        {
            get { return _arcserveConfiguration; }
            set { Set(ref _arcserveConfiguration, value); }
        }

        private MonVeeamPSCheckInput _veeamPsConfiguration;

        public MonVeeamPSCheckInput VeeamPsConfiguration
        {
            get { return _veeamPsConfiguration; }
            set { Set(ref _veeamPsConfiguration, value); }
        }

        private MonRmmBackupCheckInput _rmmBackupCheckConfiguration;

        public MonRmmBackupCheckInput RmmBackupCheckConfiguration
        {
            get { return _rmmBackupCheckConfiguration; }
            set { Set(ref _rmmBackupCheckConfiguration, value); }
        }

        public override object ToRmmEntity()
        {
            // A blank or whitespace-only password is stored as "" without encryption; any other
            // value is encrypted, so the entity never holds the plain password.
            return new RMM.Checks.Shared.Entities.BackupCheck.BackupCheckInput
            {
                JobGuid = JobGuid,
                UseIntegratedSecurity = UseIntegratedSecurity,
                SqlUsername = SqlUsername,
                SqlPassword = string.IsNullOrWhiteSpace(SqlPassword) ? "" : StringCipher.Encrypt(SqlPassword),
                BackupCheckType = BackupCheckType,
                ArcserveConfiguration = ArcserveConfiguration.ToRMMEntity(),
                VeeamPSConfiguration = VeeamPsConfiguration.ToRMMEntity(),
                RmmBackupConfiguration = RmmBackupCheckConfiguration.ToRMMEntity()
            };
        }

        public override void FromRmmEntity(object checkInput)
        {
            // The cast throws if checkInput is another type, and a null input fails on the next
            // line.
            var backupInput = (RMM.Checks.Shared.Entities.BackupCheck.BackupCheckInput)checkInput;

            JobGuid = backupInput.JobGuid;
            // UseIntegratedSecurity is set before the credentials: when it is true its setter
            // clears them, and the two following lines then write the loaded values back. Swapping
            // this order would make those lines' values be cleared again.
            UseIntegratedSecurity = backupInput.UseIntegratedSecurity;
            SqlUsername = backupInput.SqlUsername;
            SqlPassword = StringCipher.Decrypt(backupInput.SqlPassword);
            BackupCheckType = backupInput.BackupCheckType;
            // The nested constructors accept a null source (Arcserve through ?., the others by
            // returning early), so these three objects are never null after loading.
            ArcserveConfiguration = new MonArcserveBackupCheckInput(backupInput.ArcserveConfiguration);
            VeeamPsConfiguration = new MonVeeamPSCheckInput(backupInput.VeeamPSConfiguration);
            RmmBackupCheckConfiguration = new MonRmmBackupCheckInput(backupInput.RmmBackupConfiguration);
        }
    }
}
