/*
 * Copies a template deployment job into a new job for the selected customer, then copies the
 * template's assigned packages to it and assigns the selected devices and org units as its
 * targets. Other wizard pages push the customer, the target selection and the template through
 * OnOtherPagePushData. This must happen before MainTask runs, since MainTask reads the targets and
 * the template without null checks. MainTask works in two concurrent rounds: loading packages
 * alongside saving the job, then saving packages alongside saving targets, because both of the
 * latter need the new job's id. Each step reports through its own sub-result, and a sub-result
 * marked Failed cancels the whole task with a matching message.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Common;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Extensions;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    public class GenerateJobEndAction : VariableWizardEndAction
    {
        private readonly IPackageSchedulerService _packageSchedulerService;

        /// <summary>
        /// Latest target selection pushed by the deployment page. MainTask reads it to build
        /// targets and GetTaskSummary reads it for the counts.
        /// </summary>
        private InventoryWizardPagePackageDeploymentInformationChanged _devicesAndOus;
        private PatchManagementDeployableJobDTO _template;
        /// <summary>
        /// Stays null when no customer was pushed, in which case the new job keeps the customer id
        /// copied from the template.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;

        /// <summary>
        /// The image and the localized title come from services resolved through the IoC container,
        /// so the container must be set up before this is constructed.
        /// </summary>
        public GenerateJobEndAction()
            : base(
                new BitmapImage(IoC.Get<IImageService>().Deployment),
                BradefenLocalization.Instance.GetLocalizedString("PACKAGEDEPLOYMENTGENERATINGJOBTITLE",
                    "PACKAGEDEPLOYMENTGENERATINGJOBTITLEDESC"))
        {
            _packageSchedulerService = IoC.Get<IPackageSchedulerService>();
        }

        /// <summary>
        /// Returns this so the call can be chained after construction. A later
        /// DeploymentWizardDeployableJobChanged push replaces the template set here.
        /// </summary>
        public GenerateJobEndAction Initialize(PatchManagementDeployableJobDTO template)
        {
            _template = template;
            return this;
        }

        /// <summary>
        /// Dispatches on the runtime type of the pushed data. Types not matched here are ignored,
        /// and each push of a matched type replaces the earlier value.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected customerChanged)
            {
                _userSelectedCustomer = customerChanged.Customer;
            }
            else if (wizardData is InventoryWizardPagePackageDeploymentInformationChanged data)
            {
                _devicesAndOus = data;
            }
            else if (wizardData is DeploymentWizardDeployableJobChanged job)
            {
                _template = job.Job;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            // Checked before any service call, so a wizard cancelled at this point writes nothing.
            if (token.IsCancellationRequested)
            {
                mainTaskResult.CancelTask(
                    BradefenLocalization.Instance.GetLocalizedString("GENERALCANCELLEDTITLE", ""),
                    null);
                
                return;
            }
            
            // Three sub-results give separate progress lines. targetsInfo starts as waiting
            // because targets can only be built once the saved job's id is known.
            var jobInfo = mainTaskResult.CreateSubResult(
                "PACKAGEDEPLOYMENTGENERATINGJOBTITLEDESC",
                "GENERALUPDATING");
            
            var packagesInfo = mainTaskResult.CreateSubResult(
                "PACKAGEDEPLOYMENTGENERATINGJOBPACKSTITLEDESC",
                "GENERALUPDATING");
            
            var targetsInfo = mainTaskResult.CreateSubResult(
                "PACKAGEDEPLOYMENTGENERATINGJOBTARGETSTITLEDESC",
                BradefenLocalization.Instance.GetLocalizedString("GENERALWAITING",
                    "GENERALWAITING"));

            // The template id is read before cloning because the clone's id is cleared below,
            // while packages are still looked up by the template's id.
            var templateI3D = _template.I3D;
            
            // Started without awaiting so the package load overlaps the job save.
            var getPackagesTask = GetPackages(packagesInfo, templateI3D);
            
            // Working on a copy leaves the template unchanged; TemplateJobI3D below links the copy
            // back to the template it came from.
            var job = _template.Clone();
            job.I3D = 0;
            job.CreationDate = DateTime.Now;

            if (_userSelectedCustomer != null)
            {
                job.CustomerI3D = _userSelectedCustomer.Customer.I3D;
            }
            
            job.TemplateJobI3D = templateI3D;
                
            var saveJobTask = SaveJob(jobInfo, job);
            
            await Task.WhenAll(getPackagesTask, saveJobTask);
            
            // Last cancellation check; after this point the package and target saves start and the
            // token is not consulted again.
            if (token.IsCancellationRequested)
            {
                mainTaskResult.CancelTask(
                    BradefenLocalization.Instance.GetLocalizedString("GENERALCANCELLEDTITLE", ""),
                    null);
                
                return;
            }
            
            // On error GetPackages marks packagesInfo as Failed and returns null, so this check
            // must come before the package list is read below.
            if (packagesInfo.SuccessState == VariableWizardSuccessState.Failed)
            {
                mainTaskResult.CancelTask(
                    "PACKAGEDEPLOYMENTGENERATINGJOBLOADPACKSFAILED",
                    null);
                
                return;
            }
            
            if (jobInfo.SuccessState == VariableWizardSuccessState.Failed)
            {
                mainTaskResult.CancelTask(
                    "PACKAGEDEPLOYMENTGENERATINGJOBSAVEJOBFAILED",
                    null);

                return;
            }
            
            targetsInfo.UpdateWorkingMessage(
                "PACKAGEDEPLOYMENTGENERATINGJOBPACKSSAVING");
            
            // .Result does not block here, because both tasks have already completed in the
            // WhenAll above.
            var packages = getPackagesTask.Result;
            var newJob = saveJobTask.Result;
            
            // The package rows were loaded for the template. Clearing their ids and setting JobI3D
            // to the saved job's id makes the copies carry the new job instead of the template.
            packages.ForEach(x => x.I3D = 0);
            packages.ForEach(x => x.JobI3D = newJob.I3D);
            var savePackagesTask = SavePackages(packagesInfo, packages);
            
            // Devices become Client targets, custom OUs BradefenOrgUnit targets and AD OUs
            // AdOrgUnit targets, all linked to the new job.
            var deploymentTargets = new List<PatchManagementDeployableJobAssignedObjectDTO>();
            
            _devicesAndOus.DeploymentDevices.ForEach(x => { deploymentTargets.Add(new PatchManagementDeployableJobAssignedObjectDTO {
                I3D = 0,
                JobI3D = newJob.I3D,
                ObjectI3D = x.I3D,
                ObjectType = DeployableJobAssignedObjectType.Client
            }); });
            
            _devicesAndOus.DeploymentOus.CustomOus.ForEach(x => { deploymentTargets.Add(new PatchManagementDeployableJobAssignedObjectDTO {
                I3D = 0,
                JobI3D = newJob.I3D,
                ObjectI3D = x.OrgUnitI3D,
                ObjectType = DeployableJobAssignedObjectType.BradefenOrgUnit
            }); });
            
            // An AD OU without an id is stored with object id 0 through GetValueOrDefault.
            _devicesAndOus.DeploymentOus.AdOus.ForEach(x => { deploymentTargets.Add(new PatchManagementDeployableJobAssignedObjectDTO {
                I3D = 0,
                JobI3D = newJob.I3D,
                ObjectI3D = x.I3D.GetValueOrDefault(),
                ObjectType = DeployableJobAssignedObjectType.AdOrgUnit
            }); });
            
            var saveDevicesTask = SaveDevices(targetsInfo, deploymentTargets);
            
            await Task.WhenAll(savePackagesTask, saveDevicesTask);

            // packagesInfo is reused from the loading round, so its state now reflects the save
            // result set by SavePackages.
            if (packagesInfo.SuccessState == VariableWizardSuccessState.Failed)
            {
                mainTaskResult.CancelTask(
                    "PACKAGEDEPLOYMENTGENERATINGJOBPACKSSAVEDFAILED",
                    null); 
                
                return;
            }

            if (targetsInfo.SuccessState == VariableWizardSuccessState.Failed)
            {
                mainTaskResult.CancelTask(
                    "PACKAGEDEPLOYMENTGENERATINGJOBTARGETSSAVEDFAILED",
                    null);
                
                return;
            }
            
            // Reached only when neither the package save nor the target save marked its sub-result
            // as Failed.
            mainTaskResult.FinishTask(
                "PACKAGEDEPLOYMENTGENERATINGJOBJOBSAVED");
        }

        /// <summary>
        /// Loads the packages assigned to the template job. On error it cancels the sub-result with
        /// the service message appended and returns null. On success it leaves the sub-result open,
        /// so the later save can report on it.
        /// </summary>
        private async Task<List<PatchManagementDeployableJobAssignedPackagesDTO>> GetPackages(
            IVariableWizardTaskResult taskResult, int templateI3D)
        {
            var getPackagesResult =
                await _packageSchedulerService.GetDeployableJobAssignedPackagesByFilter(
                    new PatchManagementDeployableJobAssignedPackagesFilter
                    {
                        DeployableJobI3Ds = templateI3D.ObjectToList()
                    });
            
            if (getPackagesResult.IsError)
            {
                taskResult.CancelTask(
                    "PACKAGEDEPLOYMENTGENERATINGJOBGETPACKSFAILED" + getPackagesResult.Message, null);

                return null;
            }

            return getPackagesResult.Data;
        }

        /// <summary>
        /// Saves all targets in a single call, using a service resolved at call time. The outcome
        /// is written to the passed sub-result, which MainTask checks after both saves complete.
        /// </summary>
        private async Task SaveDevices(IVariableWizardTaskResult taskResult,
            List<PatchManagementDeployableJobAssignedObjectDTO> objects)
        {
            var saveResult =
                await IoC.Get<IPatchManagementDeployableJobAssignedObjectService>()
                    .SaveOrUpdateAssignedObjects(objects);
            
            if (saveResult.IsError)
            {
                taskResult.CancelTask(
                    "PACKAGEDEPLOYMENTGENERATINGJOBSAVEJOBFAILED" + saveResult.Message, null);
                
                return;
            }
            
            taskResult.FinishTask(
                "PACKAGEDEPLOYMENTGENERATINGJOBTARGETSSAVED");
        }
        
        /// <summary>
        /// Uses the same pattern as SaveDevices, but for the copied package rows and with
        /// package-specific message keys.
        /// </summary>
        private async Task SavePackages(IVariableWizardTaskResult taskResult,
            List<PatchManagementDeployableJobAssignedPackagesDTO> packages)
        {
            var saveResult = await _packageSchedulerService.SaveOrUpdateDeployableJobAssignedPackageList(packages);

            if (saveResult.IsError)
            {
                taskResult.CancelTask(
                    "PACKAGEDEPLOYMENTGENERATINGJOBSAVEPACKSFAILED" + saveResult.Message, null);
                
                return;
            }
            
            taskResult.FinishTask(
                "PACKAGEDEPLOYMENTGENERATINGJOBPACKSAVED");
        }

        private Task<PatchManagementDeployableJobDTO> SaveJob(
            IVariableWizardTaskResult taskResult, 
            PatchManagementDeployableJobDTO job)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns null until target data has been pushed. The two OU counts are added as numbers
        /// before string concatenation starts. For example, 2 custom OUs, 3 AD OUs and 4 devices
        /// give "5 … - 4 …".
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            if (_devicesAndOus == null)
                return null;

            return new InventorySummary
            {
                Name = "PACKAGEDEPLOYMENTGENERATINGJOBTITLEDESC",
                Description = _devicesAndOus.DeploymentOus.CustomOus.Count +
                              _devicesAndOus.DeploymentOus.AdOus.Count +
                              " PACKAGEDEPLOYMENTGENERATINGJOBTARGETOU - " +
                              _devicesAndOus.DeploymentDevices.Count +
                              " PACKAGEDEPLOYMENTGENERATINGJOBTARGETDEVICE",
                Image = new BitmapImage(IoC.Get<IImageService>().Deployment)
            };
        }
    }
}
