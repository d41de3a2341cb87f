/*
 * Edits the Veeam PowerShell backup check's job filter: a whitelist flag and the job names, which
 * the view edits as a single semicolon-separated string. The constructor joins the entity's list
 * with ";" and ToRMMEntity splits it back, so ["A","B"] becomes "A;B" and then ["A","B"] again.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.BackupCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup
{
    public class MonVeeamPSCheckInput : PropertyChangedBase
    {
        public MonVeeamPSCheckInput()
        {
        }

        public MonVeeamPSCheckInput(VeeamPSCheckInput input)
        {
            if (input == null)
            {
                return;
            }
            JobListAsWhitelist = input.JobListAsWhitelist;
            JobNames = string.Join(";", input.JobNames);
        }

        public VeeamPSCheckInput ToRMMEntity()
        {
            var x = new VeeamPSCheckInput();
            x.JobListAsWhitelist = JobListAsWhitelist;
            // Null text gives an empty list, but "" gives a list with one empty name, and names
            // are not trimmed, so "A; B" yields "A" and " B".
            x.JobNames = JobNames != null ? JobNames.Split(';').ToList() : new List<string>();
            return x;
        }

        private bool _jobListAsWhitelist;
        public bool JobListAsWhitelist
        {
            get { return _jobListAsWhitelist; }
            set { Set(ref _jobListAsWhitelist, value); }
        }

        private string _jobNames;
        public string JobNames
        {
            get { return _jobNames; }
            set { Set(ref _jobNames, value); }
        }
    }
}
