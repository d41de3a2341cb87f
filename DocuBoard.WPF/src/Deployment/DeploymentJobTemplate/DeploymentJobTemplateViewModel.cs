/*
 * Screen that lists active job templates for the customer chosen in the parent management view and
 * lets the user create, edit, copy, delete and start jobs from them. Templates load on activation
 * and on customer change, replacing the contents of JobTemplates while IsLoading is set. Commands
 * route to private async handlers: new and edit open a ConfigureJobTemplateViewModel dialog and,
 * only when it returns true, pass its JobModel to SaveDeployableJob and put the result into
 * JobTemplates. Package lists are fetched through LoadJobAssignedPackages, which reports its own
 * errors so callers just stop on IsError. Service results flagged IsError are shown through the
 * message manager rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Common;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DevExpress.Mvvm;
using DocuBoard.BL.Extensions;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.Entity;
using Environment = System.Environment;

namespace DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate
{
    using Zenvirix.MVVM.Util.Implementations.Manager;
    using Zenvirix.MVVM.Util.Interfaces;
    using Zenvirix.MVVM.Util.Util.Extensions;

    using DeployableJob = VariableWizard.WizardPages.Deployment.DeploymentWithAgent.Entity.DeployableJob;

    public class DeploymentJobTemplateViewModel : Screen, IDeploymentJobManagementPart
    {
        /// <summary>
        /// Placeholder {0} receives Environment.NewLine and {1} the service message; it is used
        /// only by DeleteJobTemplate(int).
        /// </summary>
        private const string DeleteJobTemplateErrorFormat = "Es ist folgender Fehler beim Löschen der Vorlage aufgetreten:{0}{1}";

        private readonly IWindowManager _windowManager;
        private readonly IMessageManager _messageManager;
        private readonly IPackageSchedulerService _packageSchedulerService;
        private bool _isLoading;
        private BindableCollection<PatchManagementDeployableJobDTO> _jobTemplates;
        private PatchManagementDeployableJobDTO _selectedJobTemplate;

        /// <summary>
        /// Edit takes the clicked row as its command parameter and is gated on that row being
        /// non-null, while copy, delete and create-job are gated on SelectedJobTemplate.
        /// JobTemplates starts empty so LoadJobTemplates can fill it in place.
        /// </summary>
        public DeploymentJobTemplateViewModel(IWindowManager windowManager, IMessageManager messageManager, IPackageSchedulerService packageSchedulerService)
        {
            this._windowManager = windowManager;
            this._messageManager = messageManager;
            this._packageSchedulerService = packageSchedulerService;
            this.NewJobTemplateCommand = new AsyncCommand(this.NewJobTemplate);
            this.EditJobTemplateCommand = new AsyncCommand<object>(this.EditJobTemplate, this.CanEditJobTemplate);
            this.CopyJobTemplateCommand = new AsyncCommand(this.CopyJobTemplate, this.IsAJobTemplateSelected);
            this.DeleteJobTemplateCommand = new AsyncCommand(this.DeleteJobTemplate, this.IsAJobTemplateSelected);
            this.CreateJobFromTemplateCommand = new AsyncCommand(this.CreateJobFromSelectedTemplate, this.IsAJobTemplateSelected);
            this.JobTemplates = new BindableCollection<PatchManagementDeployableJobDTO>();
        }

        public ICommand NewJobTemplateCommand { get; }

        public ICommand EditJobTemplateCommand { get; }

        public ICommand CopyJobTemplateCommand { get; }

        public ICommand DeleteJobTemplateCommand { get; }

        public ICommand CreateJobFromTemplateCommand { get; }

        public bool IsLoading
        {
            get => this._isLoading;
            set => this.Set(ref this._isLoading, value);
        }

        public BindableCollection<PatchManagementDeployableJobDTO> JobTemplates
        {
            get => this._jobTemplates;
            set => this.Set(ref this._jobTemplates, value);
        }

        public PatchManagementDeployableJobDTO SelectedJobTemplate
        {
            get => this._selectedJobTemplate;
            set => this.Set(ref this._selectedJobTemplate, value);
        }

        /// <summary>
        /// Hides the base Parent and yields null when the conductor is not a
        /// DeploymentJobManagementViewModel; loading and NewJobTemplate read the selected customer
        /// through it.
        /// </summary>
        public new DeploymentJobManagementViewModel Parent => base.Parent as DeploymentJobManagementViewModel;

        /// <summary>
        /// Reloads the list for the newly chosen customer with the same IsLoading bracket used on
        /// activation.
        /// </summary>
        public async void OnCustomerChanged()
        {
            this.IsLoading = true;
            await this.LoadJobTemplates();
            this.IsLoading = false;
        }

        protected override async Task OnActivateAsync(System.Threading.CancellationToken token)
        {
            this.IsLoading = true;
            await this.LoadJobTemplates();
            this.IsLoading = false;
        }

        /// <summary>
        /// The filter asks only for active template jobs; with customer 7 selected, CustomerI3Ds
        /// becomes [7], and with no customer it is left null.
        /// </summary>
        private async Task LoadJobTemplates()
        {
            var filter = new PatchManagementDeployableJobFilter
            {
                OnlyTemplateJobs = true,
                CustomerI3Ds = this.Parent.GetSelectedCustomerI3D() != null ? new List<int> { (int)this.Parent.GetSelectedCustomerI3D() } : null,
                Status = StatusType.Active
            };

            var result = await this._packageSchedulerService.PatchManagementGetDeployableJobsByFilter(filter);

            // On error the message is shown and the current list stays as it was, since the early
            // return skips the clear.
            if (result.IsError)
            {
                this._messageManager.ShowError(string.Format(Resources.LocalizedStrings.DeploymentJobTemplateViewModel_LoadJobTemplates_EsIstFolgenderFehlerBeimLadenDerVorlagenAufgetreten01, Environment.NewLine, result.Message), Resources.LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The existing collection is cleared and refilled rather than replaced, so the view
            // keeps binding to the same instance.
            this.JobTemplates.Clear();
            this.JobTemplates.AddRange(result.Data);
        }

        private async Task CreateJobFromSelectedTemplate()
        {
            // Repeats the command's can-execute check, so a call with no selection does nothing.
            if (!this.IsAJobTemplateSelected())
            {
                return;
            }

            // The wizard configuration is built from the selected template and the wizard is shown
            // modally; nothing here changes JobTemplates afterwards.
            var wizardConfiguration = await VariableWizard.VariableWizardConfiguration.SetCreateJobFromJobTemplatePages(this.SelectedJobTemplate);
            var viewModel = new VariableWizard.VariableWizardViewModel(wizardConfiguration);
            var windowSettings = WindowSettings.WithSize(950, 600, 700, 600);
            await this._windowManager.ShowDialogAsync(viewModel, settings: windowSettings);
        }

        private bool IsAJobTemplateSelected()
        {
            return this.SelectedJobTemplate != null;
        }

        private async Task CopyJobTemplate()
        {
            // The copy gets I3D 0 and the localized copy suffix appended to its name, so it no
            // longer carries the source template's id.
            var jobTemplateCopy = this.SelectedJobTemplate.DeepCopy();
            jobTemplateCopy.I3D = 0;
            jobTemplateCopy.Name = jobTemplateCopy.Name + Resources.LocalizedStrings.DeploymentJobTemplateViewModel_CopyJobTemplate___copy_;

            // Wrapped only to read the source job's I3D, which selects the packages to duplicate.
            var selectedJobTemplate = new DeployableJob(this.SelectedJobTemplate);

            // A failed load has already been reported, so the copy is not created.
            var result = await this.LoadJobAssignedPackages(selectedJobTemplate.Job.I3D);

            if (result.IsError)
            {
                return;
            }

            var job = new DeployableJob(jobTemplateCopy);

            // Package ids and their job ids are reset to 0 so the copied packages are not tied to
            // the source template.
            result.Data.ForEach(x => x.I3D = 0);
            result.Data.ForEach(x => x.JobI3D = 0);

            job.Software.AddRange(result.Data.Select(x => new DeployablePackage(x)));

            var savedDeployableJob = await this.SaveDeployableJob(job);

            // The saved copy is appended and selected, so follow-up commands act on the copy.
            this.JobTemplates.Add(savedDeployableJob);
            this.SelectedJobTemplate = savedDeployableJob;
        }

        private async Task DeleteJobTemplate()
        {
            if (!this.IsAJobTemplateSelected())
            {
                return;
            }

            // Only an explicit Yes proceeds; No or closing the box leaves the template untouched.
            var dialogResult = this._messageManager.Show(Resources.LocalizedStrings.DeploymentJobTemplateViewModel_DeleteJobTemplate_Wollen_Sie_die_Vorlage_wirklich_löschen_, Resources.LocalizedStrings.Löschen, MessageBoxButton.YesNo);

            if (dialogResult != MessageBoxResult.Yes)
            {
                return;
            }

            await this.DeleteJobTemplate(this.SelectedJobTemplate.I3D);

            this.JobTemplates.Remove(this.SelectedJobTemplate);
        }

        private async Task DeleteJobTemplateAssignedPackages(List<DeployablePackage> packages)
        {
            // Only packages with a positive I3D are sent for deletion; if none qualify, no request
            // is made.
            var existingPackages = packages.Where(x => x.I3D > 0);

            if (!existingPackages.Any())
            {
                return;
            }

            // The ids are split by Batch(2000) and each group goes out in its own delete request;
            // the first error is shown and stops the loop, so later groups are not sent.
            foreach (var deletePackageI3Ds in existingPackages.Select(x => x.I3D).Batch(2000))
            {
                var result = await this._packageSchedulerService.DeleteDeployableJobAssignedPackagesByFilter(new PatchManagementDeployableJobAssignedPackagesFilter
                {
                    I3Ds = new List<int>(deletePackageI3Ds)
                });

                if (result.IsError)
                {
                    this._messageManager.ShowError(string.Format(Resources.LocalizedStrings.DeploymentJobTemplateViewModel_DeleteJobTemplateAssignedPackages_EsIstFolgenderFehlerBeimEntfernenVonPaketeAufgetreten01, Environment.NewLine, result.Message), Resources.LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Deletes the single job with this I3D through the filter; a failure is shown with
        /// DeleteJobTemplateErrorFormat.
        /// </summary>
        private async Task DeleteJobTemplate(int jobI3D)
        {
            var result = await this._packageSchedulerService.DeleteDeployableJobsByFilter(new PatchManagementDeployableJobFilter
            {
                I3Ds = new List<int> { jobI3D }
            });

            if (result.IsError)
            {
                this._messageManager.ShowError(string.Format(DeleteJobTemplateErrorFormat, Environment.NewLine, result.Message), Resources.LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private bool CanEditJobTemplate(object selectedRow)
        {
            return selectedRow != null;
        }

        /// <summary>
        /// Returns the service result whether or not it failed, after showing any error, so callers
        /// only check IsError and return.
        /// </summary>
        private async Task<Result<List<PatchManagementDeployableJobAssignedPackagesOverviewDTO>>> LoadJobAssignedPackages(int jobI3D)
        {
            var result = await this._packageSchedulerService.GetDeployableJobAssignedPackagesOverviewByFilter(new PatchManagementDeployableJobAssignedPackagesFilter
            {
                DeployableJobI3Ds = new List<int> { jobI3D }
            });

            if (result.IsError)
            {
                this._messageManager.ShowError(string.Format(Resources.LocalizedStrings.DeploymentJobTemplateViewModel_LoadJobAssignedPackages_EsIstFolgenderFehlerBeimLadenDerDazugehörigenSoftwareAufgetreten01, Environment.NewLine, result.Message), Resources.LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return result;
            }

            return result;
        }

        /// <summary>
        /// The row comes from the command parameter, not from SelectedJobTemplate; a non-null row
        /// that is not a PatchManagementDeployableJobDTO is ignored.
        /// </summary>
        private async Task EditJobTemplate(object selectedRow)
        {
            if (!this.CanEditJobTemplate(selectedRow))
            {
                return;
            }

            var selectedTemplate = selectedRow as PatchManagementDeployableJobDTO;
            if (selectedTemplate == null)
            {
                return;
            }

            var deployableJob = new DeployableJob(selectedTemplate);

            // The template's packages are loaded into the DeployableJob before the dialog opens,
            // so the dialog starts from the stored package list.
            var result = await this.LoadJobAssignedPackages(deployableJob.Job.I3D);

            if (result.IsError)
            {
                return;
            }

            deployableJob.Software.AddRange(result.Data.Select(x => new DeployablePackage(x)));

            var configurationVieModel = new DeploymentJobTemplate.ConfigureJobTemplate.ConfigureJobTemplateViewModel(deployableJob);

            var windowSettings = WindowSettings.WithSize(600, 600, 600, 500);
            var configurationResult = await this._windowManager.ShowDialogAsync(configurationVieModel, settings: windowSettings);

            // GetValueOrDefault turns a null dialog result into false, so only an explicit true
            // saves.
            if (!configurationResult.GetValueOrDefault())
            {
                return;
            }

            // Packages removed in the dialog are deleted on the service before the job itself is
            // saved.
            await this.DeleteJobTemplateAssignedPackages(configurationVieModel.DeletedDeployablePackage);

            // The old entry is taken out of the list and the saved DTO is added in its place, then
            // selected.
            this.JobTemplates.Remove(selectedTemplate);

            var savedDeployableJob = await this.SaveDeployableJob(configurationVieModel.JobModel);

            // When saving yields null, the method returns before the saved entry is added to the
            // list.
            if (savedDeployableJob == null)
            {
                return;
            }

            this.JobTemplates.Add(savedDeployableJob);

            this.SelectedJobTemplate = savedDeployableJob;
        }

        private async Task NewJobTemplate()
        {
            // A new template starts with package installation type, the localized default name,
            // the parent's selected customer id (null if none) and the current local time.
            var newDeployableJob = new PatchManagementDeployableJobDTO
            {
                InstallationTyp = DeployableJobInstallationTyp.PackageTyp,
                Name = Resources.LocalizedStrings.DeploymentJobTemplateViewModel_NewJobTemplate_NeueVorlage,
                CustomerI3D = this.Parent.GetSelectedCustomerI3D(),
                CreationDate = DateTime.Now
            };

            var configurationVieModel = new DeploymentJobTemplate.ConfigureJobTemplate.ConfigureJobTemplateViewModel(newDeployableJob);
            var windowSettings = WindowSettings.WithSize(600, 600, 600, 500);

            var configurationResult = await this._windowManager.ShowDialogAsync(configurationVieModel, settings: windowSettings);

            // Cancelling the dialog discards the new template; nothing is saved or added.
            if (!configurationResult.GetValueOrDefault())
            {
                return;
            }

            var savedDeployableJob = await this.SaveDeployableJob(configurationVieModel.JobModel);

            if (savedDeployableJob == null)
            {
                return;
            }

            this.JobTemplates.Add(savedDeployableJob);
        }

        private Task<PatchManagementDeployableJobDTO> SaveDeployableJob(DeployableJob deployableJob)
        {
            throw new NotSupportedException();
        }
    }
}
