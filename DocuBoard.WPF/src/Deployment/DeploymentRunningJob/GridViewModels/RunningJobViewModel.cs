/*
 * Builds one job row from a job record and its already-built device rows, then sets caption,
 * customer id, kiosk flag, progress and errors. Progress counts only devices at 100 percent.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using DevExpress.Mvvm.Native;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.GridViewModels
{
    public class RunningJobViewModel : JobViewModel
    {
        private PatchManagementDeployableJobDTO _model;

        public RunningJobViewModel(PatchManagementDeployableJobDTO model, IList<RunningJobDeviceViewModel> assignedDeviceses)
        {
            Model = model;
            // A null customer id leaves CustomerI3D at its default of 0.
            if (model.CustomerI3D.HasValue)
            {
                CustomerI3D = model.CustomerI3D.Value;
            }

            AssignedDevices = new ObservableCollection<JobDeviceViewModel>(assignedDeviceses);
            Caption = Model.Name;

            // Device rows have already computed their own progress in their constructors, which
            // this sum relies on.
            CalculateProgress();

            // Set only here, so it does not track device error changes made later.
            HasErrors = AssignedDevices.Any(f => f.HasErrors);

            IsKioskJob = Model.AvailableThroughSoftwareKiosk;
        }

        public PatchManagementDeployableJobDTO Model
        {
            get { return _model; }
            set { SetProperty(ref _model, value, () => Model); }
        }

        public override void CalculateProgress()
        {
            var allDevices = AssignedDevices.Count;
            var installSuccess = AssignedDevices.Count(f => f.ProgressInPercent == 100);

            if (allDevices == 0)
            {
                InstallationProgress = 0;
                return;
            }

            // Counts fully finished devices: with 3 devices where only 1 is at 100 percent, the
            // result is 100 * 1 / 3 = 33, even if the others are at 90.
            InstallationProgress = 100 * installSuccess / allDevices;
        }
    }
}
