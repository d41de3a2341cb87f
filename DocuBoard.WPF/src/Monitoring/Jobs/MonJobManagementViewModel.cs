/*
 * Shows the monitoring jobs in a list that can be filtered, added to, copied from, deleted from
 * and saved, and passes the selected job to an embedded edit view model. DoInitialize loads
 * customers and jobs, works out which customer ids the user may assign, initializes the editor
 * with them and then calls Search, which fills Jobs from the master list _allJobs. Changing
 * SearchText or ShowExpiredJobs filters the list again. Setting SelectedJob moves the
 * property-change subscription to the new job, starts that job model's own initialization and
 * hands it to the editor. Save sends all changed jobs in one batch and then reloads everything,
 * while CanCloseAsync asks the user before closing if any job has changes.
 */
using Caliburn.Micro;
using Castle.Core;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Interfaces.Time;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.Time;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.Resources;
using DocuBoard.WPF.Enums;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Jobs.Models;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Environment = System.Environment;
using WindowManager = Zenvirix.MVVM.Util.Implementations.Manager.WindowManager;

namespace DocuBoard.WPF.Views.Monitoring.Jobs
{
    public class MonJobManagementViewModel : RiverViewModel
    {
        #region Private

        private readonly IMonConditionalAssignmentService _conditionalAssignmentService;

        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;

        private readonly IMessageManager _messageManager;
        private readonly IMonJobService _monJobService;

        private readonly IWindowManager _windowManager;

        /// <summary>
        /// Master list of every loaded or newly created model. Jobs holds the same instances after
        /// filtering, so edits made through Jobs are what JobHasChanges finds here.
        /// </summary>
        private ObservableCollection<MonJobModel> _allJobs;
        private MonJobEditViewModel _jobEditViewModel;
        private ObservableCollection<MonJobModel> _jobs;
        private string _searchText;
        private MonJobModel _selectedJob;
        private bool _showExpiredJobs;
        /// <summary>
        /// Set once in the constructor and passed to each job model when it becomes selected.
        /// </summary>
        private readonly bool _hasGlobalCustomerRight;

        private List<CustomerPreviewDTO> _customers;
        /// <summary>
        /// Union of the searched customers' ids, the ids returned as not flagged by the
        /// asset-management check, and ids reported later through ConditionalAssignmentsLoaded.
        /// </summary>
        private List<int> _allowedCustomerI3Ds;

        public MonJobManagementViewModel(IMonJobService monJobService, IMonConditionalAssignmentService conditionalAssignmentService, IMessageManager messageManager, IWindowManager windowManager, IAuthenticationHandler authenticationHandler, ICustomerService customerService, ICustomerSiteService customerSiteService) :
            base(messageManager, ComponentCenter.RM_TI_1_3,
                WindowSettings.WithSize(1100, 700, 500, 300),
                true)
        {
            // AsyncContext.Run blocks the constructor until the check for right 24090001
            // completes. Only IsSuccess is kept, so a failed call counts the same as not having
            // the right.
            _hasGlobalCustomerRight =
                AsyncContext.Run(() => authenticationHandler.HasRight(24090001)).IsSuccess;

            _monJobService = monJobService;
            _conditionalAssignmentService = conditionalAssignmentService;
            _messageManager = messageManager;
            _windowManager = windowManager;
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            // The editor is resolved from the IoC container rather than injected, and this view
            // model keeps it for its whole lifetime.
            JobEditViewModel = IoC.Get<MonJobEditViewModel>();
            _customers = new List<CustomerPreviewDTO>();
            _allowedCustomerI3Ds = new List<int>();
        }

        public override void InitCommands()
        {
            // Copy and Delete use IsJobSelected as their can-execute check.
            // OnSelectedJobPropertyChanged re-raises CanExecuteChanged when the job's editability
            // changes.
            SaveCommand = new AsyncCommand(Save);
            AddCommand = new DelegateCommand(Add);
            CopyCommand = new DelegateCommand(Copy, IsJobSelected);
            DeleteCommand = new AsyncCommand(Delete, IsJobSelected);
            ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
            base.InitCommands();
        }

        protected override async Task DoInitialize()
        {
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                var customers = await _customerService.SearchCustomersWithAssetManagementEntrys();
                // If the search fails, _customers keeps its previous value, which is an empty list
                // on the first load.
                if (customers.IsSuccess)
                {
                    _customers = customers.Data;
                }
                var jobs = await _monJobService.GetMonJobs(new MonJobFilter());
                // Each job is wrapped in a model in name order, and every model reports its loaded
                // assignment customers back through ConditionalAssignmentsLoaded.
                _allJobs = jobs.OrderBy(x => x.Name).Select(x =>
                {
                    var m = new MonJobModel(new MonJob(x), _conditionalAssignmentService);
                    m.ConditionalAssignmentsLoaded += ConditionalAssignmentsLoaded;
                    return m;
                }).ToObservableCollection();
                _allJobs.ForEach(x =>
                {
                    // Marks the freshly built state as the baseline, so loading the data does not
                    // count as an edit.
                    x.SetUnchanged();
                });
                // Collects every non-null customer id referenced by any job's conditional
                // assignments. Duplicates stay in the list sent to the check.
                var i3ds = _allJobs.SelectMany(jobs => jobs.ConditionalAssignments.Where(assignment => assignment.CustomerI3D.HasValue).Select(assignment => assignment.CustomerI3D.Value)).ToList();
                var assetmanagementResult = await _customerService.CheckCustomerForAssetManagementEntries(i3ds);
                var customersWithoutATEintegration = _customers.Select(x => x.I3D).ToList();
                // Customers whose flag (Item2) is false are added. Example: with _customers ids
                // [5,7] and a result of [(7,false),(9,true),(11,false)], the list becomes
                // [5,7,7,11] and then [5,7,11] after Distinct.
                customersWithoutATEintegration.AddRange(assetmanagementResult.Data.Where(customer => !customer.Item2).Select(customer => customer.Item1));
                _allowedCustomerI3Ds = customersWithoutATEintegration.Distinct().ToList();
                await JobEditViewModel.Initialize((false, true, _allowedCustomerI3Ds));
                // Rebuilds Jobs and selects the first visible job, which also starts that job's
                // initialization.
                Search();
            }
        }

        private void ConditionalAssignmentsLoaded(object sender, List<int> e)
        {
            // Example: with the list [5,7] and e = [7,9,9], Except yields [9], giving [5,7,9]. The
            // field is then replaced by a new list instance.
            _allowedCustomerI3Ds.AddRange(e.Except(_allowedCustomerI3Ds));
            _allowedCustomerI3Ds = _allowedCustomerI3Ds.Distinct().ToList();
        }

        public void ClearSearchText()
        {
            SearchText = string.Empty;
            Search();
        }

        private void Search()
        {
            // _allJobs is null until DoInitialize has run, so the SearchText and ShowExpiredJobs
            // setters do nothing before loading.
            if (_allJobs is null)
            {
                return;
            }

            // Unless expired jobs are shown, a job is kept only if it repeats or has a StartTime
            // in the future. A one-off job that started yesterday is hidden, and so is one with no
            // StartTime. When expired jobs are shown, Jobs becomes the _allJobs instance itself.
            var tempJobs = ShowExpiredJobs ? _allJobs : _allJobs.Where(x =>
                x.MonJob.TimingSetting.Repeat ||
                (x.MonJob.TimingSetting.StartTime != null &&
                 (DateTime)x.MonJob.TimingSetting.StartTime > DateTime.Now)).ToObservableCollection();

            if (string.IsNullOrWhiteSpace(SearchText))
            {
                Jobs = tempJobs;
            }
            else
            {
                // A job matches when the search text appears anywhere in its name or in any of its
                // tags, ignoring case under the invariant culture.
                Jobs = tempJobs.Where(x =>
                    x.MonJob.Name.IndexOf(SearchText ?? string.Empty, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                    x.MonJob.Tags.Any(y => y.Contains(SearchText, StringComparison.InvariantCultureIgnoreCase)))
                    .ToObservableCollection();
            }
            // Selects the first job, or null when nothing matches. This runs the SelectedJob
            // setter, so every filter change resets the selection.
            SelectedJob = Jobs.FirstOrDefault();
        }

        private bool JobHasChanges(MonJobModel x)
        {
            // A model only counts as changed after its Initialize has run, which the SelectedJob
            // setter starts. Jobs that were never selected are therefore never saved.
            if (!x.Initialized) return false;
            return x.HasChanges || x.MonJob.HasChanges || x.MonJob.MonScriptParameters.Any(p => p.HasChanges) ||
                   x.MonJob.TimingSetting.HasChanges;
        }

        public override async Task<bool> CanCloseAsync(CancellationToken cancellationToken = new CancellationToken())
        {
            // Closes without asking when nothing has loaded yet or no job has changes.
            if (_allJobs is null || !_allJobs.Any(JobHasChanges))
            {
                return true;
            }

            // Yes saves and then closes, No closes and discards the edits, and Cancel keeps the
            // window open.
            var result = MessageManager.Show(
                string.Format(Resources.LocalizedStrings.UnsavedChanges, Environment.NewLine),
                Resources.LocalizedStrings.DiagramViewModel_CanClose_UngespeicherteÄnderungen,
                MessageBoxButton.YesNoCancel);

            if (result == MessageBoxResult.Cancel)
            {
                return false;
            }

            if (result == MessageBoxResult.Yes)
            {
                await Save();
                return true;
            }

            return true;
        }

        protected override async Task Save()
        {
            var changedModels = _allJobs.Where(JobHasChanges).ToList();

            var monJobRequests = new List<SaveMonJobRequest>();
            foreach (var model in changedModels)
            {
                // A job that does not repeat is always saved with ExecuteOnStartup turned off,
                // whatever the editor held.
                if (!model.MonJob.TimingSetting.Repeat)
                {
                    model.MonJob.ExecuteOnStartup = false;
                }
                // Each request carries the job DTO together with the DTOs of all its conditional
                // assignments, not only the changed ones.
                monJobRequests.Add(new SaveMonJobRequest()
                {
                    Job = model.MonJob.ToDto(),
                    ConditionalAssignments = model.ConditionalAssignments.Select(assign => assign.ToDto()).ToList()
                });
            }

            await _monJobService.SaveOrUpdateMonJobs(monJobRequests);
            // Reloading replaces every model, so the unchanged baseline is reset and the selection
            // returns to the first job.
            await DoInitialize();
        }


        private void Add()
        {
            // A new job starts unnamed as a repeating script-command job that begins now, so it
            // passes the expired-jobs filter.
            var monJob = new MonJob
            {
                Name = "",
                JobType = MonJobType.ScriptCommand,
                TimingSetting = new TimingSetting
                {
                    Repeat = true,
                    Interval = TimingSettingsIntervalKinds.Twice,
                    StartTime = DateTime.Now
                },
                CommandValue = string.Empty,
                Tags = Array.Empty<string>(),
            };

            var jobModel = new MonJobModel(monJob, _conditionalAssignmentService);
            // The model is added only to _allJobs. Clearing SearchText runs Search, which rebuilds
            // Jobs from it, and the job is then selected.
            _allJobs.Add(jobModel);

            SearchText = string.Empty;
            SelectedJob = jobModel;
        }

        private void Copy()
        {
            // The timing settings are deep-copied through their DTO and the copy's I3D is reset to
            // 0. An I3D of 0 is what Delete treats as not yet stored.
            var timingSettingsDto = SelectedJob.MonJob.TimingSetting.ToDto().DeepCopy();
            timingSettingsDto.I3D = 0;
            var jobModel = new MonJobModel(new MonJob(SelectedJob.MonJob.ToDto().DeepCopy()), _conditionalAssignmentService)
            {
                // This nested initializer sets properties on the MonJob that the model's
                // constructor created, rather than replacing it.
                MonJob =
                {
                    I3D = 0,
                    Name = SelectedJob.MonJob.Name + Properties.Resources.Copy,
                    TimingSetting = new TimingSetting(timingSettingsDto),
                }
            };
            foreach (var monConditionalAssignment in SelectedJob.ConditionalAssignments)
            {
                // Each assignment is deep-copied with its id and parent id set to 0, a current
                // creation date and the copy suffix on its name.
                jobModel.ConditionalAssignments.Add(new MonConditionalAssignment(monConditionalAssignment.ToDto().DeepCopy()) { I3D = 0, CreatedDate = DateTime.Now, Name = monConditionalAssignment.Name + Properties.Resources.Copy, ParentObjectI3D = 0 });
            }

            _allJobs.Add(jobModel);
            SearchText = string.Empty;
            SelectedJob = jobModel;
        }

        private async Task Delete()
        {
            var result =
                _messageManager.Show(
                    Resources.LocalizedStrings.MonJobManagementViewModel_Delete_Sind_Sie_sicher__dass_Sie_den_ausgewählten_Job_löschen_wollen_,
                    Resources.LocalizedStrings.Löschen, MessageBoxButton.YesNoCancel);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Only stored jobs (I3D > 0) are deleted on the server. Unsaved ones are just removed
            // locally.
            if (SelectedJob.MonJob.I3D > 0)
            {
                await _monJobService.DeleteMonJobs(new MonJobFilter
                {
                    I3Ds = SelectedJob.MonJob.I3D.ObjectToList()
                });
            }

            _allJobs.Remove(SelectedJob);
            // When expired jobs are shown, Jobs is the same instance as _allJobs, so this second
            // removal finds nothing to remove.
            Jobs.Remove(SelectedJob);
        }

        /// <summary>
        /// A new job's empty name is not null, so it still counts as selected when it is editable.
        /// </summary>
        private bool IsJobSelected() => SelectedJob?.MonJob?.Name != null && SelectedJob.IsEditable;

        #endregion

        #region Commands

        public ICommand AddCommand { get; set; }
        public ICommand CopyCommand { get; set; }
        public ICommand DeleteCommand { get; set; }
        public ICommand ClearSearchTextCommand { get; set; }

        #endregion

        #region Properties

        public ObservableCollection<MonJobModel> Jobs
        {
            get => _jobs;
            set => Set(ref _jobs, value);
        }

        /// <summary>
        /// Castle's DoNotWire keeps the container from injecting this property.
        /// </summary>
        [DoNotWire]
        public MonJobModel SelectedJob
        {
            get => _selectedJob;
            set
            {
                // Unsubscribing from the previous model stops it from raising changes into this
                // view model after the selection moves on.
                if (_selectedJob != null)
                {
                    _selectedJob.PropertyChanged -= OnSelectedJobPropertyChanged;
                }

                Set(ref _selectedJob, value);

                if (_selectedJob != null)
                {
                    _selectedJob.PropertyChanged += OnSelectedJobPropertyChanged;
                }

                // Benachrichtige UI über Änderungen
                NotifyOfPropertyChange(() => ShowNotEditableInfo);
                NotifyOfPropertyChange(() => NotEditableReasonText);

                if (SelectedJob is null) return;
                // Initialization runs fire-and-forget, so the editor receives the model before it
                // has finished. The property-change handler updates the info banner and commands
                // once IsEditable and the related values settle.
                SelectedJob.Initialize(_hasGlobalCustomerRight, _allowedCustomerI3Ds).Forget();
                JobEditViewModel.EditJob(SelectedJob);
            }
        }

        private void OnSelectedJobPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these three properties affect the not-editable banner and the Copy and Delete
            // commands.
            if (e.PropertyName == nameof(MonJobModel.IsEditable) ||
                e.PropertyName == nameof(MonJobModel.IsMissingGlobalCustomerRight) ||
                e.PropertyName == nameof(MonJobModel.RestrictedCustomerI3Ds))
            {
                NotifyOfPropertyChange(() => ShowNotEditableInfo);
                NotifyOfPropertyChange(() => NotEditableReasonText);
                (CopyCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                (DeleteCommand as AsyncCommand)?.RaiseCanExecuteChanged();
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                Set(ref _searchText, value);
                // Every change to the text refilters the list and resets the selection to the
                // first match.
                Search();
            }
        }

        public bool ShowExpiredJobs
        {
            get => _showExpiredJobs;
            set
            {
                Set(ref _showExpiredJobs, value);
                Search();
            }
        }

        [DoNotWire]
        public MonJobEditViewModel JobEditViewModel
        {
            get => _jobEditViewModel;
            set => Set(ref _jobEditViewModel, value);
        }

        public bool ShowNotEditableInfo => SelectedJob is not null && !SelectedJob.IsEditable;

        public string NotEditableReasonText
        {
            get
            {
                if (SelectedJob is null || SelectedJob.IsEditable)
                    return string.Empty;

                return BuildDetailedNotEditableMessage();
            }
        }

        /// <summary>
        /// Reasons are joined with the localized separator. Example: a missing right plus two
        /// restricted customers gives the right message, then the separator, then the customer
        /// message formatted with "2 Kunden". If neither applies, the generic message is returned.
        /// </summary>
        private string BuildDetailedNotEditableMessage()
        {
            var reasons = new List<string>();

            if (SelectedJob.IsMissingGlobalCustomerRight)
            {
                var rightName = GetGlobalCustomerRightName();
                var reason = !string.IsNullOrEmpty(rightName)
                    ? string.Format(Resources.LocalizedStrings.MonJobManagementViewModel_NotEditableReason_MissingRight, rightName)
                    : Resources.LocalizedStrings.MonJobManagementViewModel_NotEditableReason;
                reasons.Add(reason);
            }

            if (SelectedJob.RestrictedCustomerI3Ds != null && SelectedJob.RestrictedCustomerI3Ds.Any())
            {
                var customerCount = SelectedJob.RestrictedCustomerI3Ds.Count;
                // A count of 1 gives "1 Kunde", while any other count, such as 3, gives "3
                // Kunden".
                var customerText = customerCount == 1 ? "Kunde" : "Kunden";
                reasons.Add(string.Format(Resources.LocalizedStrings.MonJobManagementViewModel_NotEditableReason_NoCustomerAccess, $"{customerCount} {customerText}"));
            }

            if (reasons.Any())
            {
                return string.Join(Resources.LocalizedStrings.MonJobManagementViewModel_NotEditableReason_Separator, reasons);
            }

            return Resources.LocalizedStrings.MonJobManagementViewModel_NotEditableReason;
        }

        private string GetGlobalCustomerRightName()
        {
            try
            {
                // Fetches all rights synchronously each time the text is built. If the call fails,
                // throws or does not contain right 24090001, the method returns null and the
                // caller uses the generic message.
                var rightsResult = AsyncContext.Run(() => IoC.Get<IUserRightsService>().GetRights());
                if (rightsResult.IsSuccess)
                {
                    var right = rightsResult.Data.FirstOrDefault(r => r.I3D == 24090001);
                    if (right != null)
                    {
                        return right.Text;
                    }
                }
            }
            catch
            {
                // Silently ignore and return null to use default message
            }
            return null;
        }

        #endregion
    }
}
