/*
 * Wraps one MonJob in a PropertyChangedBase, so bindings are notified when the Job reference is
 * replaced.
 */
using Caliburn.Micro;
using beltetra;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.Model
{
    public class ThirdPartyImportJobModel : PropertyChangedBase
    {
        private MonJob _job;

        public MonJob Job
        {
            get => _job;
            set => Set(ref _job, value, iid.FR());
        }
    }
}
