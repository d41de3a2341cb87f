/*
 * Shows the deployment jobs that are currently running, either for the customer selected in the
 * parent management view or for all customers when none is selected, and lets the user edit a
 * job's template or its device assignments. Activation and customer changes both go through
 * LoadData, which sets IsLoading while the list is fetched. The edit commands open modal 600x600
 * dialogs through Caliburn's window manager. After the user confirms, they compute what was
 * removed or added, persist those changes through the scheduler or assigned-object services, and
 * then refresh either the whole list or only the edited job's device collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Common;
using Bradefen.Data.WebServices;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Xpf.RichEdit.Model;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate.ConfigureJobTemplate;
using DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.GridViewModels;
using DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.JobDevices;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.Entity;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRunningJob
{
    public class DeploymentRunningJobViewModel : Screen, IDeploymentJobManagementPart
    {
        private readonly IMessageManager _messageManager;
        private readonly IPackageSchedulerService _packageSchedulerService;
        private readonly IEmployeeService _employeeService;
        private readonly IAssetManagementServerService _serverService;
        private readonly IPatchManagementDeployableJobAssignedObjectService _assignedObjectService;
        private bool _isLoading;
        private BindableCollection<JobViewModel> _runningJobs;
        private JobViewModel _selectedRunningJob;
        private object _selectedJobDeviceOrHistory;
        /// <summary>
        /// Devices already fetched per customer, kept across EditJobDevices calls so each customer
        /// is normally requested only once; it holds only desktop and server devices.
        /// </summary>
        private readonly List<AssetManagementDeviceDTO> _customerDevices;

        public DeploymentRunningJobViewModel(IPackageSchedulerService packageSchedulerService,
                                             IMessageManager messageManager, IEmployeeService employeeService, IAssetManagementServerService serverService, IPatchManagementDeployableJobAssignedObjectService assignedObjectService)
        {
            _packageSchedulerService = packageSchedulerService;
            _messageManager = messageManager;
            _employeeService = employeeService;
            _serverService = serverService;
            _assignedObjectService = assignedObjectService;
            // Each command pairs its action with a predicate that reads the current selection, so
            // the bound buttons are enabled only for the matching kind of selected row.
            CancelJobCommand = new AsyncCommand(CancelJob, CanCancelJob);

            EditJobCommand = new AsyncCommand(EditJobTemplate, CanEditJob);
            EditJobDevicesCommand = new AsyncCommand(EditJobDevices, CanEditJobDevices);

            RunningJobs = new BindableCollection<JobViewModel>();
            _customerDevices = new List<AssetManagementDeviceDTO>();
        }

        public ICommand CancelJobCommand { get; }
        public ICommand EditJobCommand { get; }
        public ICommand EditJobDevicesCommand { get; }

        public BindableCollection<JobViewModel> RunningJobs
        {
            get => _runningJobs;
            set => Set(ref _runningJobs, value);
        }

        public JobViewModel SelectedRunningJob
        {
            get => _selectedRunningJob;
            set => Set(ref _selectedRunningJob, value);
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value); }
        }

        public object SelectedJobDeviceOrHistory
        {
            get => _selectedJobDeviceOrHistory;
            set => Set(ref _selectedJobDeviceOrHistory, value);
        }

        /// <summary>
        /// Resolves to null when this screen is hosted by any other conductor type.
        /// </summary>
        public DeploymentJobManagementViewModel Parent => base.Parent as DeploymentJobManagementViewModel;

        /// <summary>
        /// Reloads the running-job list so that it matches the customer the parent now has
        /// selected.
        /// </summary>
        public async void OnCustomerChanged()
        {
            await LoadData();
        }

        protected override async Task OnActivateAsync(CancellationToken token)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            // The flag is cleared only after the fetch has finished, so a binding on IsLoading
            // covers the whole service round trip.
            IsLoading = true;

            await LoadRunningJobs();

            IsLoading = false;
        }

        private async Task LoadRunningJobs()
        {
            // A selected customer becomes a one-element id list; with no selection, null is passed
            // instead of a list, leaving the customer criterion unset.
            Result<List<PatchManagementDeployableJobDTO>> loadJobResult =
                await _packageSchedulerService.PatchManagementGetDeployableJobsByFilter(new PatchManagementDeployableJobFilter()
                {
                    Status = StatusType.Active,
                    CustomerI3Ds = Parent.GetSelectedCustomerI3D().HasValue ? new List<int>() { Parent.GetSelectedCustomerI3D().Value } : null,
                    OnlyRunningJobs = true,
                });

            if (loadJobResult.IsError)
            {
                // On failure the message is shown and the current list is left unchanged; LoadData
                // still clears IsLoading after this returns.
                _messageManager.ShowError(LocalizedStrings.DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerLaufendenJobsAufgetreten + Environment.NewLine + loadJobResult.Message, WPFResourceHelper.ProductName, MessageBoxButton.OK, MessageBoxImage.Hand);

                return;
            }

            RunningJobs.Clear();
            // Each job is wrapped with an empty device list, so device rows are not loaded as part
            // of this refresh.
            RunningJobs.AddRange(loadJobResult.Data.Select(x => new RunningJobViewModel(x, new List<RunningJobDeviceViewModel>())));
        }

        private Task CancelJob()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Template editing is enabled only while a running-job device row is selected, because
        /// EditJobTemplate takes the job from that row.
        /// </summary>
        private bool CanEditJob() => SelectedJobDeviceOrHistory is RunningJobDeviceViewModel;

        private async Task EditJobTemplate()
        {
            if (!(SelectedJobDeviceOrHistory is RunningJobDeviceViewModel row))
            {
                return;
            }

            DeployableJob deployableJob = new DeployableJob(row.Job);

            // LoadJobAssignedPackages has already shown any error, so the caller only needs to
            // abort here.
            Result<List<PatchManagementDeployableJobAssignedPackagesOverviewDTO>> packagesResult = await LoadJobAssignedPackages(deployableJob.Job.I3D);
            if (packagesResult.IsError)
            {
                return;
            }

            deployableJob.Software.AddRange(packagesResult.Data.Select(x => new DeployablePackage(x)));

            ConfigureJobTemplateViewModel configurationVieModel = new ConfigureJobTemplateViewModel(deployableJob);

            bool? result = await IoC.Get<IWindowManager>()
                                    .ShowDialogAsync(configurationVieModel, settings: WindowSettings.WithSize(600, 600));

            // A null dialog result, for example from closing the window, is treated the same as
            // Cancel.
            if (!(result ?? false))
            {
                return;
            }

            // Removed packages are deleted before the job is saved, and LoadData then rebuilds the
            // list from the server.
            await DeleteJobTemplateAssignedPackages(configurationVieModel.DeletedDeployablePackage);
            PatchManagementDeployableJobDTO savedJob = await SaveDeployableJob(configurationVieModel.JobModel);

            await LoadData();
        }

        /// <summary>
        /// Fetches the package overview for a single job and shows an error box when the request
        /// fails; the result is returned in both cases, so callers check IsError themselves.
        /// </summary>
        private async Task<Result<List<PatchManagementDeployableJobAssignedPackagesOverviewDTO>>> LoadJobAssignedPackages(int jobI3D)
        {
            Result<List<PatchManagementDeployableJobAssignedPackagesOverviewDTO>> jobPackages = await _packageSchedulerService.GetDeployableJobAssignedPackagesOverviewByFilter(new PatchManagementDeployableJobAssignedPackagesFilter()
            {
                DeployableJobI3Ds = new List<int>()
                {
                    jobI3D,
                },
            });

            if (jobPackages.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DeploymentJobTemplateViewModel_LoadJobAssignedPackages_EsIstFolgenderFehlerBeimLadenDerDazugehörigenSoftwareAufgetreten01, Environment.NewLine, jobPackages.Message), WPFResourceHelper.ProductName, MessageBoxButton.OK, MessageBoxImage.Hand);

                return jobPackages;
            }

            return jobPackages;
        }

        private async Task DeleteJobTemplateAssignedPackages(List<DeployablePackage> packages)
        {
            // Only packages with a positive id are sent for deletion; all others are skipped.
            var currentJobPackages = packages.Where(x => x.I3D > 0);

            if (!currentJobPackages.Any())
            {
                return;
            }

            // Ids are sent in groups of up to 2000. For example, 4500 ids make three requests of
            // 2000, 2000 and 500. The first failing group stops the loop, and groups already
            // deleted stay deleted.
            foreach (var part in currentJobPackages.Select(x => x.I3D).Batch(2000))
            {
                Result delete = await _packageSchedulerService.DeleteDeployableJobAssignedPackagesByFilter(new PatchManagementDeployableJobAssignedPackagesFilter
                {
                    I3Ds = part.ToList(),
                });

                if (delete.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.DeploymentJobTemplateViewModel_DeleteJobTemplateAssignedPackages_EsIstFolgenderFehlerBeimEntfernenVonPaketeAufgetreten01, Environment.NewLine, delete.Message),
                                              WPFResourceHelper.ProductName,
                                              MessageBoxButton.OK,
                                              MessageBoxImage.Hand);
                    return;
                }
            }
        }

        private Task<PatchManagementDeployableJobDTO> SaveDeployableJob(DeployableJob deployableJob)
        {
            throw new NotSupportedException();
        }

        private bool CanCancelJob()
        {
            // Cancelling is enabled for a selected device or history row, or for any selected job
            // that is a RunningJobViewModel.
            return SelectedJobDeviceOrHistory is JobDeviceViewModel || SelectedJobDeviceOrHistory is JobDeviceHistoryViewModel || SelectedRunningJob is RunningJobViewModel;
        }

        private async Task EditJobDevices()
        {
            RunningJobViewModel runningJob = SelectedRunningJob as RunningJobViewModel;

            // The fetch runs only when no cached device matches the job's customer, so a customer
            // whose active devices include no desktop or server is requested again on each call.
            if (!_customerDevices.Any(x => x.CustomerI3D == SelectedRunningJob.CustomerI3D))
            {
                Result<List<AssetManagementDeviceDTO>> devices = await _serverService.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter()
                {
                    CustomerI3D = SelectedRunningJob.CustomerI3D,
                });

                if (devices.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.DeploymentRunningJobViewModel_EditJobDevices_FehlerBeimLadenDerGeräte + Environment.NewLine + devices.Message, WPFResourceHelper.ProductName, MessageBoxButton.OK, MessageBoxImage.Hand);

                    return;
                }

                _customerDevices.AddRange(devices.Data.Where(x => x.DeviceClass == AssetManagementDeviceClassType.Desktop || x.DeviceClass == AssetManagementDeviceClassType.Server));
            }

            List<AssetManagementDeviceDTO> devicesByCustomer = _customerDevices.Where(x => x.CustomerI3D == SelectedRunningJob.CustomerI3D).ToList();
            DeploymentRunningJobDevicesViewModel editDevicesViewModel = IoC.Get<DeploymentRunningJobDevicesViewModel>();

            // The dialog receives the customer's devices together with the ids of the devices
            // currently assigned, which it uses as the starting selection.
            editDevicesViewModel.Initialize(devicesByCustomer, SelectedRunningJob.AssignedDevices.Select(x => x.I3D).ToList());

            bool? result = await IoC.Get<IWindowManager>()
                                    .ShowDialogAsync(editDevicesViewModel, settings: WindowSettings.WithSize(600, 600));
            if (!(result ?? false))
            {
                return;
            }

            // The change is computed as a set difference by id. With assigned {1,2,3} and selected
            // {2,3,4}, device 1 is deleted here, and device 4 becomes new below.
            List<JobDeviceViewModel> deletedDevices = SelectedRunningJob.AssignedDevices.Where(x => !editDevicesViewModel.SelectedDevices.Any(y => y.I3D == x.I3D)).ToList();

            if (deletedDevices.Any())
            {
                // All removed devices for this job are deleted in one request that filters on the
                // job id, the Device object type and the removed ids.
                await _assignedObjectService.DeleteAssignedObjects(new PatchManagementDeployableJobAssignedObjectFilter
                {
                    JobI3Ds = runningJob.Model.I3D.ObjectToList<int>(),
                    ObjectType = DeployableJobAssignedObjectType.Device,
                    ObjectI3Ds = deletedDevices.Select(x => x.I3D).ToList(),
                });
            }

            foreach (JobDeviceViewModel deletedDevice in deletedDevices)
            {
                SelectedRunningJob.AssignedDevices.Remove(deletedDevice);
            }

            // This is computed after the removals, so only ids that are selected but not yet
            // assigned are saved.
            var newDevices = editDevicesViewModel.SelectedDevices.Where(x => !SelectedRunningJob.AssignedDevices.Any(y => y.I3D == x.I3D)).ToList();

            if (newDevices.Any())
            {
                Result<List<PatchManagementDeployableJobAssignedObjectDTO>> saveJobAssignedObjects = await _assignedObjectService.SaveOrUpdateAssignedObjects(newDevices.Select(x => new PatchManagementDeployableJobAssignedObjectDTO()
                {
                    JobI3D = runningJob.Model.I3D,
                    ObjectI3D = x.I3D,
                    ObjectType = DeployableJobAssignedObjectType.Device,
                }).ToList());

                if (saveJobAssignedObjects.IsError)
                {
                    _messageManager.ShowError(saveJobAssignedObjects.Message, WPFResourceHelper.ProductName, MessageBoxButton.OK, MessageBoxImage.Hand);

                    // Removals above have already been applied both on the server and locally, so
                    // an error here leaves the job with fewer devices than the user selected.
                    return;
                }

                foreach (PatchManagementDeployableJobAssignedObjectDTO savedAssignedObject in saveJobAssignedObjects.Data)
                {
                    // Each saved assignment is paired with its selected device by ObjectI3D and
                    // added to the job's device rows with an empty history list.
                    runningJob.AssignedDevices.Add(new RunningJobDeviceViewModel(runningJob.Model, savedAssignedObject, newDevices.FirstOrDefault(x => x.I3D == savedAssignedObject.ObjectI3D), new List<RunningJobDeviceHistoryViewModel>()));
                }
            }
        }

        /// <summary>
        /// Device editing requires the selected job to be a RunningJobViewModel, since
        /// EditJobDevices reads the job's model and customer from it.
        /// </summary>
        private bool CanEditJobDevices() => SelectedRunningJob is RunningJobViewModel;
    }
}
