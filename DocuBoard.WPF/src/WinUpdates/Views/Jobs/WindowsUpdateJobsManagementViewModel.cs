/*
 * Builds the Windows Update jobs grid and lets the user reschedule or delete the selected jobs. On
 * initialization, five service calls run together to fill the job, update, customer, site and
 * device lists; any failures add messages to a shared error list instead of throwing. When no call
 * failed, each job in the ScheduledByPolicy or Waiting state becomes a row whose display names
 * come from those lists. Both commands act on SelectedJobOverviews and can only run while it holds
 * at least one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WinUpdates.Models;
using DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview.UpdateJobScheduleDialog;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Jobs
{
    public class WindowsUpdateJobsManagementViewModel : RiverViewModel
    {
        private readonly IWindowManager _windowManager;

        private readonly IWindowsUpdateService _windowsUpdateService;
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IAssetManagementServerService _serverService;

        /// <summary>
        /// Filled by whichever load calls fail and read by DoInitialize once they have all
        /// finished; DoInitialize clears it after showing the messages.
        /// </summary>
        private List<string> _errorMessages;
        /// <summary>
        /// These lists start empty so a failed load leaves an empty list rather than null; each
        /// successful load replaces its list with the service data.
        /// </summary>
        private List<WindowsUpdateJobDTO> _loadedUpdateJobs;
        private List<WindowsUpdateDeviceDTO> _loadedUpdates;
        private List<CustomerPreviewDTO> _loadedCustomers;
        private List<CustomerSiteDTO> _loadedCustomerSites;
        private List<AssetManagementDeviceDTO> _loadedDevices;

        private System.Collections.ObjectModel.ObservableCollection<WindowsUpdateJobOverviewModel> _jobOverviews;
        private System.Collections.ObjectModel.ObservableCollection<WindowsUpdateJobOverviewModel> _selectedJobOverviews;

        public WindowsUpdateJobsManagementViewModel(IMessageManager messageManager, IWindowManager windowManager,
                                                    IWindowsUpdateService windowsUpdateService, ICustomerService customerService,
                                                    ICustomerSiteService customerSiteService, IAssetManagementServerService assetManagementServerService)
            : base(messageManager, LocalizedStrings.WindowsUpdateJobsManagementViewModel_WindowsUpdateJobsManagementViewModel_Windows_Update_Jobs, WindowSettings.WithSize(1000, 600, 1000, 600))
        {
            _windowManager = windowManager;
            _windowsUpdateService = windowsUpdateService;
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _serverService = assetManagementServerService;

            InitCollections();
        }

        private void InitCollections()
        {
            _errorMessages = new List<string>();
            _loadedUpdateJobs = new List<WindowsUpdateJobDTO>();
            _loadedUpdates = new List<WindowsUpdateDeviceDTO>();
            _loadedCustomers = new List<CustomerPreviewDTO>();
            _loadedCustomerSites = new List<CustomerSiteDTO>();
            _loadedDevices = new List<AssetManagementDeviceDTO>();

            JobOverviews = new System.Collections.ObjectModel.ObservableCollection<WindowsUpdateJobOverviewModel>();
            SelectedJobOverviews = new System.Collections.ObjectModel.ObservableCollection<WindowsUpdateJobOverviewModel>();
        }

        public override void InitCommands()
        {
            base.InitCommands();
            // Both commands share IsJobSelected as their can-execute check, so they stay disabled
            // until at least one row is selected.
            RescheduleJobCommand = new AsyncCommand(RescheduleJob, IsJobSelected);
            DeleteJobCommand = new AsyncCommand(DeleteJob, IsJobSelected);
        }

        public System.Collections.ObjectModel.ObservableCollection<WindowsUpdateJobOverviewModel> JobOverviews
        {
            get => _jobOverviews;
            set => Set(ref _jobOverviews, value);
        }

        public System.Collections.ObjectModel.ObservableCollection<WindowsUpdateJobOverviewModel> SelectedJobOverviews
        {
            get => _selectedJobOverviews;
            set => Set(ref _selectedJobOverviews, value);
        }

        public ICommand RescheduleJobCommand { get; set; }

        public ICommand DeleteJobCommand { get; set; }

        protected override async Task DoInitialize()
        {
            await LoadData();

            // A single failed load cancels building the rows, even if the other loads succeeded.
            // With two failures, the dialog shows two messages on separate lines.
            if (_errorMessages.Any())
            {
                MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages), LocalizedStrings.ErrorDialogTitle);
                _errorMessages.Clear();

                return;
            }

            CreateJobData();
        }

        private async Task LoadData()
        {
            // The five loads are independent and each writes its own list, so they can run at the
            // same time; this task finishes only after all of them have.
            await Task.WhenAll(
                   LoadCustomers(),
                   LoadCustomerSites(),
                   LoadDevices(),
                   LoadUpdateJobs(),
                   LoadUpdateData());
        }

        private async Task LoadUpdateJobs()
        {
            var updateJobResult = await _windowsUpdateService.GetWindowsUpdateJobsByFilter(new WindowsUpdateJobFilter());
            if (updateJobResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadUpdateJobs_Beim_Laden_der_Update_Jobs_ist_ein_Fehler_aufgetreten_);

                DocuBoardLogging.DocuBoardUiLogger.Error($"An error occured in {GetType()}.", updateJobResult.Exception);

                return;
            }

            _loadedUpdateJobs = updateJobResult.Data;
        }

        private async Task LoadUpdateData()
        {
            var result = await _windowsUpdateService.GetDistinctWindowsUpdates();
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.ExceptionRuleManagementViewModel_LoadUpdates_Es_ist_ein_Fehler_beim_Laden_der_Updates_aufgetreten_);

                DocuBoardLogging.DocuBoardUiLogger.Error($"An error occured in {GetType()}. Message: {result.Message}", result.Exception);

                return;
            }

            _loadedUpdates = result.Data;
        }

        private async Task LoadCustomers()
        {
            var customersResult = await _customerService.SearchCustomersWithAssetManagementEntrys();
            if (customersResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Fehler_aufgetreten_);

                DocuBoardLogging.DocuBoardUiLogger.Error($"An error occured in {GetType()}.", customersResult.Exception);

                return;
            }

            _loadedCustomers = customersResult.Data;
        }

        private async Task LoadCustomerSites()
        {
            var sitesResult = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
            if (sitesResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomerSites_Beim_Laden_der_Standorte_ist_ein_Fehler_aufgetreten_);

                DocuBoardLogging.DocuBoardUiLogger.Error($"An error occured in {GetType()}.", sitesResult.Exception);

                return;
            }

            _loadedCustomerSites = sitesResult.Data;
        }

        private async Task LoadDevices()
        {
            var devicesResult = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());
            if (devicesResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadDevices_Beim_Laden_der_Geräte_ist_ein_Fehler_aufgetreten_);

                DocuBoardLogging.DocuBoardUiLogger.Error($"An error occured in {GetType()}.", devicesResult.Exception);

                return;
            }

            // Only the Result part of the returned data is kept, copied into a list.
            _loadedDevices = devicesResult.Data.Result.ToList();
        }

        private void CreateJobData()
        {
            // EmptyIfNull guards against a null job list from the service. Jobs in any other state
            // never get a row.
            foreach (var job in _loadedUpdateJobs.EmptyIfNull().Where(x => x.State == WindowsUpdateJobState.ScheduledByPolicy || x.State == WindowsUpdateJobState.Waiting))
            {
                // Each lookup takes the first match. A job whose update, device, site or customer
                // is not found still gets a row, with a null name for that column.
                var update = _loadedUpdates.FirstOrDefault(x => x.Update.UpdateID == job.UpdateID);
                var device = _loadedDevices.FirstOrDefault(x => x.I3D == job.DeviceI3D);
                // Site and customer are found through the matched device's ids, not through the
                // job, so a job without a matching device has no site or customer name.
                var site = _loadedCustomerSites.FirstOrDefault(x => x.I3D == device?.CustomerSiteI3D);
                var customer = _loadedCustomers.FirstOrDefault(x => x.I3D == device?.CustomerI3D);

                JobOverviews.Add(new WindowsUpdateJobOverviewModel(job, customer?.Name, site?.Name, device?.ShortName, update?.Update.Title));
            }
        }

        private bool IsJobSelected()
        {
            return SelectedJobOverviews.Any();
        }

        private async Task RescheduleJob()
        {
            // The scheduling dialog view model is resolved from the container and initialized
            // fresh for each reschedule.
            var viewModel = IoC.Get<WindowsUpdateJobSchedulingViewModel>().Initialize();
            var jobScheduleSettings = WindowSettings.WithSize(520, 275, 360, 275).NoResize();

            var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: jobScheduleSettings);
            // A false or null dialog result (for example, a closed window) leaves the selected
            // jobs unchanged.
            if (!dialogResult.GetValueOrDefault())
            {
                return;
            }

            // The choice is applied to every selected row. Only TimeScheduling keeps the chosen
            // date and time; Instant and WithPolicy set ScheduledExecution to null.
            foreach (var job in SelectedJobOverviews)
            {
                job.ExecuteInstant = viewModel.SelectedOption == ScheduleOptions.Instant;
                job.ExecuteOnPolicy = viewModel.SelectedOption == ScheduleOptions.WithPolicy;
                job.ScheduledExecution = (viewModel.SelectedOption == ScheduleOptions.TimeScheduling) ? viewModel.ScheduledDateTime : null;
                job.RebootAfterExecution = viewModel.RebootAfterExecution;
            }

            // The rows are changed in place before saving, so the grid shows the new schedule even
            // when the save below reports an error.
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // All selected rows are converted to DTOs and sent in one save call.
                var saveResult = await _windowsUpdateService.SaveOrUpdateWinUpdateJobs(SelectedJobOverviews.Select(x => x.ToDto()).ToList());
                if (saveResult.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.UpdateDeviceOverviewViewModel_CreateUpdateJob_Beim_Speichern_der_neuen_Jobs_ist_ein_Fehler_aufgetreten, LocalizedStrings.ErrorDialogTitle);

                    DocuBoardLogging.DocuBoardUiLogger.Error($"An error occured in {GetType()}. Message: {saveResult.Message}", saveResult.Exception);
                }
            }
        }

        private async Task DeleteJob()
        {
            // Anything other than Yes, including No or Cancel, aborts the delete.
            var result = MessageManager.Show(LocalizedStrings.WindowsUpdateJobsManagementViewModel_DeleteJob_Wollen_Sie_die_ausgewählten_Jobs_wirklich_löschen_, LocalizedStrings.CreateBradefenConfigDbViewModel_CreateBradefenConfigDbViewModel_Achtung, MessageBoxButton.YesNoCancel, MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // The loading text is set here and is not reset when the delete finishes.
            LoadingText = LocalizedStrings.WindowsUpdateJobsManagementViewModel_DeleteJob_Lösche_Job____;

            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // Only rows with a positive JobI3D are sent to the server. Other selected rows are
                // only removed locally.
                if (SelectedJobOverviews.Any(x => x.JobI3D > 0))
                {
                    // For example, selected rows with JobI3D 5, 0 and 12 send I3Ds [5, 12], and
                    // all three rows are then removed from the grid.
                    var deleteResult = await _windowsUpdateService.DeleteWindowsUpdateJobsByFilter(new WindowsUpdateJobFilter
                    {
                        I3Ds = SelectedJobOverviews
                               .Where(x => x.JobI3D > 0)
                               .Select(x => x.JobI3D)
                               .ToList()
                    });
                    if (deleteResult.IsError)
                    {
                        MessageManager.ShowError(deleteResult.Message, LocalizedStrings.ErrorDialogTitle);

                        DocuBoardLogging.DocuBoardUiLogger.Error($"An error occured in {GetType()}. Message: {deleteResult.Message}", deleteResult.Exception);

                        // On a server error, the method returns before any row is removed, so the
                        // grid still lists every selected job.
                        return;
                    }
                }

                // The selection is copied before removal. Clearing it afterwards makes
                // IsJobSelected false, which disables both commands.
                SelectedJobOverviews.ToList().ForEach(x => JobOverviews.Remove(x));
                SelectedJobOverviews.Clear();

                // This success message only appears after the server delete succeeded, or when no
                // selected row had a positive JobI3D.
                MessageManager.Show(LocalizedStrings.WindowsUpdateJobsManagementViewModel_DeleteJob_Die_ausgewählten_Jobs_wurden_erfolgreich_gelöscht, LocalizedStrings.WindowsUpdateJobsManagementViewModel_DeleteJob_Update_Job_gelöscht, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        protected override Task Save()
        {
            throw new NotSupportedException();
        }
    }
}
