/*
 * Base for one job row in the running-jobs grid, holding its caption, customer id, kiosk flag,
 * assigned devices and overall progress. The running-job subclass builds its device rows first and
 * then sums their ProgressInPercent values into InstallationProgress. It also takes HasErrors from
 * those device rows.
 */
using System.Collections.ObjectModel;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.GridViewModels
{
    public abstract class JobViewModel : BindableBase
    {
        private string _caption;

        private ObservableCollection<JobDeviceViewModel> _assignedDevices;

        private int _installationProgress;

        private bool _hasErrors;

        private int _customerI3D;

        private bool _isKioskJob;

        public string Caption
        {
            get { return _caption; }
            set { SetProperty(ref _caption, value, () => Caption); }
        }

        /// <summary>
        /// Set by CalculateProgress from how many assigned devices are fully done, not by averaging
        /// their percentages.
        /// </summary>
        public int InstallationProgress
        {
            get { return _installationProgress; }
            set { SetProperty(ref _installationProgress, value, () => InstallationProgress); }
        }

        /// <summary>
        /// Observable so the grid sees devices added or removed, but InstallationProgress is not
        /// recomputed when that happens.
        /// </summary>
        public ObservableCollection<JobDeviceViewModel> AssignedDevices
        {
            get { return _assignedDevices; }
            set { SetProperty(ref _assignedDevices, value, () => AssignedDevices); }
        }

        public bool HasErrors
        {
            get { return _hasErrors; }
            set { SetProperty(ref _hasErrors, value, () => HasErrors); }
        }

        public int CustomerI3D
        {
            get { return _customerI3D; }
            set { SetProperty(ref _customerI3D, value, () => CustomerI3D); }
        }

        public bool IsKioskJob
        {
            get { return _isKioskJob; }
            set { SetProperty(ref _isKioskJob, value, () => IsKioskJob); }
        }

        /// <summary>
        /// Reads AssignedDevices, so it must run only after that collection has been assigned.
        /// </summary>
        public abstract void CalculateProgress();
    }
}
