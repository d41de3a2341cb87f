/*
 * Holds the Arcserve part of a backup check (SQL server, database, job id) as bindable properties
 * and converts it to and from the shared ArcserveBackupCheckInput entity. The job id is kept as a
 * string so the view can edit it as text, and it is parsed back to an int only on conversion.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.BackupCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup
{
    public class MonArcserveBackupCheckInput : PropertyChangedBase
    {
        public MonArcserveBackupCheckInput()
        {
        }

        public MonArcserveBackupCheckInput(ArcserveBackupCheckInput arcserveBackupCheckInput)
        {
            SQLServer = arcserveBackupCheckInput?.SQLServer;
            Database = arcserveBackupCheckInput?.Database;
            // With a null source the whole expression is null, so JobId stays null rather than
            // becoming "0".
            JobId = arcserveBackupCheckInput?.JobId.ToString();
        }

        public ArcserveBackupCheckInput ToRMMEntity()
        {
            // TryParse leaves jobId at 0 for null, empty or non-numeric text such as "abc", so
            // conversion never throws here.
            int.TryParse(JobId, out int jobId);
            return new ArcserveBackupCheckInput
            {
                SQLServer = SQLServer,
                Database = Database,
                JobId = jobId
            };
        }


        private string _sqlServer;
        public string SQLServer
        {
            get { return _sqlServer; }
            set { Set(ref _sqlServer, value); }
        }

        private string _database;
        public string Database
        {
            get { return _database; }
            set { Set(ref _database, value); }
        }

        private string _jobId;
        public string JobId
        {
            get { return _jobId; }
            set { Set(ref _jobId, value); }
        }
    }
}
