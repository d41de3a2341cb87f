/*
 * Base for one device row in a job grid, carrying its id, name, progress, error flag and history
 * entries. Subclasses derive ProgressInPercent and HasErrors from History through
 * CalculateProgress, so History must be set first.
 */
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.GridViewModels
{
    public abstract class JobDeviceViewModel : BindableBase
    {
        private string _device;

        private bool _hasErrors;

        private int _progressInPercent;

        private IList<JobDeviceHistoryViewModel> _history;

        private int _i3d;

        public int I3D
        {
            get { return _i3d; }
            set { SetProperty(ref _i3d, value, () => I3D); }
        }

        public string Device
        {
            get { return _device; }
            set { SetProperty(ref _device, value, () => Device); }
        }

        /// <summary>
        /// Whole number from 0 to 100 in the running-job subclass, because integer division
        /// truncates there.
        /// </summary>
        public int ProgressInPercent
        {
            get { return _progressInPercent; }
            set { SetProperty(ref _progressInPercent, value, () => ProgressInPercent); }
        }

        public bool HasErrors
        {
            get { return _hasErrors; }
            set { SetProperty(ref _hasErrors, value, () => HasErrors); }
        }

        /// <summary>
        /// Only replacing the whole list raises a change notification; adding or removing entries
        /// in it does not.
        /// </summary>
        public IList<JobDeviceHistoryViewModel> History
        {
            get { return _history; }
            set { SetProperty(ref _history, value, () => History); }
        }

        /// <summary>
        /// Subclasses call this after History is set and read History.Count, so History must not be
        /// null.
        /// </summary>
        public abstract void CalculateProgress();
    }
}
