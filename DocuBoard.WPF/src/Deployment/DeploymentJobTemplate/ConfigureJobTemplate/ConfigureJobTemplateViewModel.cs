/*
 * Edits a deployment job template in a dialog screen that holds a DeployableJob. The user can
 * switch force update, add packages picked in a nested SelectPackageViewModel dialog, and remove
 * selected packages. Finish closes with true only after validation passes, and Cancel closes with
 * false. Edits go straight into JobModel, and removed packages are also collected in
 * DeletedDeployablePackage. The DTO constructor wraps the result of CloneWithJson, while the
 * DeployableJob constructor works on the object it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate.ConfigureJobTemplate.SelectPackage;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.Entity;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate.ConfigureJobTemplate
{
    public class ConfigureJobTemplateViewModel : Screen
    {
        /// <summary>
        /// Mirror of JobModel.Job.ForceUpdate, kept so the setter can skip unchanged values.
        /// </summary>
        private bool _forceUpdate;
        private readonly IWindowManager _windowManager;

        public ConfigureJobTemplateViewModel(PatchManagementDeployableJobDTO job)
        {
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            _windowManager = IoC.Get<IWindowManager>();

            JobModel = new DeployableJob(job.CloneWithJson());
            // The field starts false, so a job whose flag is false hits the setter's early return
            // and its OnStartup is left untouched. A true flag is stored and written back
            // unchanged.
            ForceUpdate = JobModel.Job.ForceUpdate;
            DeletedDeployablePackage = new List<DeployablePackage>();
            DisplayName = JobModel.Job.Name;
            SelectedDeployablePackage = new List<DeployablePackage>();
            InitializeCommands();
        }

        public ConfigureJobTemplateViewModel(DeployableJob jobModel)
        {
            if (jobModel == null || jobModel.Job == null)
            {
                throw new ArgumentNullException(nameof(jobModel));
            }

            JobModel = jobModel;
            // Reading the job's flag here keeps the view in step with it, as the DTO constructor
            // also does.
            ForceUpdate = jobModel.Job.ForceUpdate;
            _windowManager = IoC.Get<IWindowManager>();
            DeletedDeployablePackage = new List<DeployablePackage>();
            DisplayName = JobModel.Job.Name;
            SelectedDeployablePackage = new List<DeployablePackage>();
            InitializeCommands();
        }

        public ICommand FinishCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand AddSoftwareCommand { get; private set; }

        public ICommand RemoveSelectedSoftwareCommand { get; private set; }

        public DeployableJob JobModel { get; }

        public bool ForceUpdate
        {
            get => _forceUpdate;
            set
            {
                // Equal values return early, with no write to the job and no notifications.
                if (value == _forceUpdate)
                {
                    return;
                }

                _forceUpdate = value;
                JobModel.Job.ForceUpdate = value;

                // Switching force update off also clears OnStartup, so turning it off here cannot
                // leave OnStartup set.
                if (value == false)
                {
                    JobModel.Job.OnStartup = false;
                }

                NotifyOfPropertyChange(nameof(ForceUpdate));
                // A second notification goes out because OnStartup may just have been cleared.
                NotifyOfPropertyChange("DeploymentViswOnStartup");
            }
        }

        /// <summary>
        /// A plain property with no change notification. Both removal methods read it at the moment
        /// they run.
        /// </summary>
        public List<DeployablePackage> SelectedDeployablePackage { get; set; }

        /// <summary>
        /// Packages removed from the job in this dialog, in removal order. This class only adds
        /// entries to it and never takes them out.
        /// </summary>
        public List<DeployablePackage> DeletedDeployablePackage { get; }

        private void InitializeCommands()
        {
            FinishCommand = new DelegateCommand(Finish);
            CancelCommand = new DelegateCommand(Cancel);

            AddSoftwareCommand = new AsyncCommand(AddSoftware);
            RemoveSelectedSoftwareCommand = new DelegateCommand(RemoveSelectedSoftware, CanRemoveSelectedSoftware);
        }

        private bool CanRemoveSelectedSoftware()
        {
            // A null list gives a null count, and null > 0 is false, so a null list and an empty
            // list both disable removal.
            if (SelectedDeployablePackage?.Count > 0)
            {
                return true;
            }

            return false;
        }

        private void RemoveSelectedSoftware()
        {
            // Execute can be reached without the command's own check, so the guard is repeated
            // here.
            if (!CanRemoveSelectedSoftware())
            {
                return;
            }

            // The packages are recorded before removal so they stay reachable after they leave
            // JobModel.Software.
            DeletedDeployablePackage.AddRange(SelectedDeployablePackage);
            JobModel.Software.RemoveRange(SelectedDeployablePackage);
        }

        private async Task AddSoftware()
        {
            var viewModel = IoC.Get<SelectPackageViewModel>();

            bool? result = null;
            var windowSettings = WindowSettings.WithSize(600, 450, 500, 450);
            result = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);

            // Any result other than true adds nothing. This includes the null left by the picker's
            // Cancel, which passes no dialog result.
            if (result != true)
            {
                return;
            }
            
            // Each picked package view model is converted with DeployablePackage.Convert and
            // appended to the job's software.
            JobModel.Software.AddRange(viewModel.SelectedPackages.Select(DeployablePackage.Convert));
        }

        private void Cancel()
        {
            // Passing false as the dialog result lets the caller tell a cancel apart from a
            // finished edit.
            TryCloseAsync(false);
        }

        private Result ValidateJob(PatchManagementDeployableJobDTO job)
        {
            // The checks run in order and the first failure is returned, so a blank name with no
            // software reports only the name message.
            if (string.IsNullOrWhiteSpace(job.Name))
            {
                return Result.AsError(LocalizedStrings.ConfigureJobTemplateViewModel_ValidateJob_BitteGebenSieDerVorlageEinenNamen);
            }

            // The count is read from JobModel rather than from the job argument.
            if (JobModel.Software.Count == 0)
            {
                return Result.AsError(LocalizedStrings.ConfigureJobTemplateViewModel_ValidateJob_EsMussMindestensEineSoftwareAusgewähltWerden);
            }

            return Result.AsSuccess();
        }

        private void Finish()
        {
            var validationResult = ValidateJob(JobModel.Job);

            // On failure the message is shown and the screen stays open; only a valid job closes
            // it with true.
            if (validationResult.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(validationResult.Message, LocalizedStrings.ConfigureJobTemplateView_Finish_JobDaten, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            TryCloseAsync(true);
        }
    }
}
