/*
 * Backs the dialog for editing one monitoring job. The caller hands over the job through EditJob
 * and a tuple through DoInitialize; the tuple decides whether saving is offered, whether
 * rule-based assignments are shown, and which customer ids the user may edit. The constructor
 * checks the customer-setup right once and sets up lazy loaders for customers, customer sites and
 * devices, which are shared with the Wake-on-LAN and assignment sub-dialogs. Command handlers open
 * sub-dialogs and write their results straight into SelectedJob.MonJob. Save sends the job
 * together with its assignment list in one request, while edits to an already existing assignment
 * are saved on their own. Change flags are cleared on load, save, cancel and deactivation, and
 * certain property changes on the job re-evaluate command availability and the not-editable info.
 */
using Caliburn.Micro;
using Castle.Core;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.ChecklistArea;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.CustomCategory.Filter;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Interfaces.Time;
using DevExpress.Mvvm;
using DocuBoard.BL;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using CustomerSiteServiceContract = DocuBoard.Contracts.Bradefen.ICustomerSiteService;
using CustomerServiceContract = DocuBoard.Contracts.Bradefen.ICustomerService;
using AssetManagementServerServiceContract = DocuBoard.Contracts.Bradefen.IAssetManagementServerService;
using AssetManagementMonScriptServiceContract = DocuBoard.Contracts.Bradefen.IAssetManagementMonScriptService;
using MonConditionalAssignmentServiceContract = DocuBoard.Contracts.Bradefen.Monitoring.IMonConditionalAssignmentService;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Monitoring.Bundle;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Jobs.Models;
using DocuBoard.WPF.Views.Monitoring.Jobs.Dialogs;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models.Tree;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using DocuBoard.WPF.Setup;
using Microsoft.VisualStudio.Threading;
using AsyncContext = Nito.AsyncEx.AsyncContext;
using Zenvirix.MVVM.Util.Implementations;
using Zenvirix.MVVM.Util.Interfaces;
using RMM.Agent.Shared.MonJobs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zenvirix.MVVM.Util.Util.Extensions;
using Manager = Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.Monitoring.Jobs
{
    /// <summary>
    /// The tuple type argument is the parameter that DoInitialize receives; the parameterless
    /// DoInitialize throws NotSupportedException, so this view model must always be initialized
    /// with the tuple.
    /// </summary>
    public class MonJobEditViewModel : RiverViewModel<(bool WithSavePossibility, bool ShowConditionalAssignments, List<int> AllowedCustomerI3Ds)>
    {
        /// <summary>
        /// Right id that is checked once in the constructor to decide global editing. It is also
        /// looked up again by id to show the right's name in the not-editable message.
        /// </summary>
        private const int CustomerSetupRightI3D = 24090001;

        /// <summary>
        /// Injected services. Several methods below resolve the asset management server service
        /// from IoC instead of using _assetManagementServerService.
        /// </summary>
        private readonly IWindowManager _windowManager;
        private readonly CustomerServiceContract _customerService;
        private readonly CustomerSiteServiceContract _customerSiteService;
        private readonly DocuBoard.Contracts.Bradefen.Monitoring.Bundle.IMonJobService _monJobService;
        private readonly AssetManagementServerServiceContract _assetManagementServerService;
        private readonly AssetManagementMonScriptServiceContract _monScriptService;
        private readonly MonConditionalAssignmentServiceContract _conditionalAssignmentService;
        private readonly IAuthenticationHandler _authenticationHandler;

        /// <summary>
        /// Choice lists for the timing and restart settings of the job; each is filled once in the
        /// constructor and not changed afterwards by this class.
        /// </summary>
        private ObservableCollection<RecurrenceDayOption> _dayOptions;
        private ObservableCollection<ChecklistRecurrenceDaySeedOption> _daySeedOptions;
        private ObservableCollection<TimingSettingsIntervalKinds> _intervals;
        private ObservableCollection<RestartRequestDelaySettings> _restartRequestDelayOptions;
        private ObservableCollection<MonJobType> _jobTypes;

        /// <summary>
        /// Runs LoadCustomerSites on first await; later awaits, including those inside sub-dialogs
        /// that receive this instance, reuse the same task.
        /// </summary>
        private readonly AsyncLazy<List<CustomerSite>> _customerSitesLazy;

        /// <summary>
        /// Runs LoadCustomers on first await and then shares the result with the Wake-on-LAN and
        /// assignment dialogs.
        /// </summary>
        private readonly AsyncLazy<IList<CustomerPreviewDTO>> _customersLazy;
        private ObservableCollection<AssetManagementApplicationDTO> _allApplications;

        private MonConditionalAssignment _selectedConditionalAssignment;

        private BindableCollection<AssetManagementServiceDTO> _windowsServices;

        /// <summary>
        /// Runs LoadDevices on first await; only the Wake-on-LAN dialog receives it.
        /// </summary>
        private readonly AsyncLazy<IList<AssetManagementDeviceDTO>> _devices;

        /// <summary>
        /// Result of the right check made in the constructor. It stays fixed for the lifetime of
        /// the instance, so a change of rights only takes effect in a new view model.
        /// </summary>
        private readonly bool _hasGlobalCustomerRight;
        /// <summary>
        /// Customer ids whose single-customer assignments may be edited. The list starts empty, so
        /// CanEditConditionalAssignment returns false for such assignments until DoInitialize
        /// replaces it. DoInitialize stores the passed list as is, so callers must not pass null.
        /// </summary>
        private List<int> _allowedCustomerI3Ds;

        public MonJobEditViewModel(IMessageManager messageManager, IWindowManager windowManager, CustomerServiceContract customerService, CustomerSiteServiceContract customerSiteService, DocuBoard.Contracts.Bradefen.Monitoring.Bundle.IMonJobService monJobService, AssetManagementServerServiceContract assetManagementServerService, AssetManagementMonScriptServiceContract monScriptService, MonConditionalAssignmentServiceContract conditionalAssignmentService, IAuthenticationHandler authenticationHandler) : base(messageManager, LocalizedStrings.Job_bearbeiten, Manager.WindowSettings.WithSize(850, 720, 850, 520), true)
        {
            _windowManager = windowManager;
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _monJobService = monJobService;
            _assetManagementServerService = assetManagementServerService;
            _monScriptService = monScriptService;
            _conditionalAssignmentService = conditionalAssignmentService;
            _authenticationHandler = authenticationHandler;

            // Runs synchronously through AsyncContext.Run, so the flag exists before any
            // CanExecute is evaluated. Only IsSuccess is read, so a failed call counts the same as
            // lacking the right.
            _hasGlobalCustomerRight = AsyncContext.Run(() =>
                authenticationHandler.HasRight(CustomerSetupRightI3D)).IsSuccess;

            // The interval and restart-delay choices are fixed lists built here. The day, seed and
            // job-type choices below take every value their enums define.
            Intervals = new ObservableCollection<TimingSettingsIntervalKinds>
            {
                TimingSettingsIntervalKinds.Seconds,
                TimingSettingsIntervalKinds.Minutes,
                TimingSettingsIntervalKinds.Hours
            };

            RestartRequestDelayOptions = new ObservableCollection<RestartRequestDelaySettings>
            {
                RestartRequestDelaySettings.Seconds30,
                RestartRequestDelaySettings.Seconds60,
                RestartRequestDelaySettings.Minutes10,
                RestartRequestDelaySettings.Minutes30,
                RestartRequestDelaySettings.Hour1
            };

            // Enum.GetValues returns the values sorted by their numeric value, so the selection
            // lists show them in that order.
            DaySeedOptions = Enum.GetValues(typeof(ChecklistRecurrenceDaySeedOption)).Cast<ChecklistRecurrenceDaySeedOption>().ToObservableCollection();
            DayOptions = Enum.GetValues(typeof(RecurrenceDayOption)).Cast<RecurrenceDayOption>().ToObservableCollection();

            JobTypes = Enum.GetValues(typeof(MonJobType)).Cast<MonJobType>().ToObservableCollection();

            // The factories run only when something first awaits the lazy. Apart from the right
            // check, constructing the view model makes no service calls.
            _customersLazy = new AsyncLazy<IList<CustomerPreviewDTO>>(async () =>
            {
                return await LoadCustomers();
            });

            _customerSitesLazy = new AsyncLazy<List<CustomerSite>>(async () =>
            {
                return await LoadCustomerSites();
            });

            // LoadDevices resolves the server service from IoC rather than using the injected
            // field.
            _devices = new AsyncLazy<IList<AssetManagementDeviceDTO>>(async () =>
            {
                return await LoadDevices();
            });

            _allowedCustomerI3Ds = new List<int>();
        }
        /// <summary>
        /// Commands that change script, service or uninstall target, or that add an assignment, are
        /// gated by IsJobSelected. Edit, copy and delete of an assignment are gated by
        /// CanEditConditionalAssignment. Cancel and the add-MAC dialog have no condition.
        /// base.InitCommands runs only after all of these are assigned.
        /// </summary>
        public override void InitCommands()
        {
            AddConditionalAssignmentCommand = new DelegateCommand(AddConditionalAssignment, IsJobSelected);
            EditConditionalAssignmentCommand = new DelegateCommand(EditConditionalAssignment, CanEditConditionalAssignment);
            CopyConditionalAssignmentCommand = new DelegateCommand(CopyConditionalAssignment, CanEditConditionalAssignment);
            DeleteConditionalAssignmentCommand = new DelegateCommand(DeleteConditionalAssignment, CanEditConditionalAssignment);
            SelectScriptFromLibraryCommand = new AsyncCommand(async () => { await SelectScriptFromLibrary(); }, IsJobSelected);
            SelectServiceCommand = new AsyncCommand(async () => { await SelectService(); }, IsJobSelected);

            CancelCommand = new AsyncCommand(async () => { await Cancel(); });
            OpenAddMacAddressDialogCommand = new AsyncCommand(async () => { await OpenAddMacAddressDialog(); });
            RemoveSelectedWakeOnLanDeviceCommand = new DelegateCommand(RemoveSelectedWakeOnLanDevice, CaneRemove);
            ClearWakeOnLanDevicesCommand = new DelegateCommand(ClearWakeOnLanDevices, CanClearList);

            SelectUninstallationSoftwareCommand = new AsyncCommand(async () => { await SelectUninstallationSoftware(); }, IsJobSelected);

            base.InitCommands();
        }
        /// <summary>
        /// Nicht unterstützt!! 
        /// </summary>
        [Microsoft.JScript.NotRecommended("Parameter required")]
        protected override Task DoInitialize() { throw new NotSupportedException(); }

        /// <summary>
        /// Copies the caller's flags. The two booleans raise change notifications through their
        /// setters, while the customer list is a plain field read only by
        /// CanEditConditionalAssignment.
        /// </summary>
        protected override Task DoInitialize((bool WithSavePossibility, bool ShowConditionalAssignments, List<int> AllowedCustomerI3Ds) param)
        {
            WithSavePossibility = param.WithSavePossibility;
            ShowConditionalAssignments = param.ShowConditionalAssignments;
            _allowedCustomerI3Ds = param.AllowedCustomerI3Ds;
            return Task.CompletedTask;
        }

        private bool _withSavePossibility;
        public bool WithSavePossibility
        {
            get => _withSavePossibility;
            set => Set(ref _withSavePossibility, value);
        }

        private bool _showConditionalAssignments;
        public bool ShowConditionalAssignments
        {
            get => _showConditionalAssignments;
            set => Set(ref _showConditionalAssignments, value);
        }

        /// <summary>
        /// Backs _customersLazy and returns the Data part of the customer search response.
        /// </summary>
        private async Task<IList<CustomerPreviewDTO>> LoadCustomers()
        {
            var customers = await _customerService.SearchCustomersWithAssetManagementEntrys();
            return customers.Data;
        }

        /// <summary>
        /// Backs _devices. It passes an empty filter object and takes the device list from
        /// Data.Result.
        /// </summary>
        private async Task<IList<AssetManagementDeviceDTO>> LoadDevices()
        {
            var devices = await IoC.Get<AssetManagementServerServiceContract>().GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());
            return devices.Data.Result;
        }

        /// <summary>
        /// Clears the job's change flags on every deactivation, whatever path closed the window,
        /// before the base deactivation runs.
        /// </summary>
        protected override async Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
        {
            SetNoChanges();
            await base.OnDeactivateAsync(close, cancellationToken);
        }

        /// <summary>
        /// Sends one request holding the job DTO and every assignment currently in the job's list,
        /// so assignments removed by DeleteConditionalAssignment are simply absent from the saved
        /// set.
        /// </summary>
        protected override async Task Save()
        {
            var savedJobs = await _monJobService.SaveOrUpdateMonJobs(new List<SaveMonJobRequest>
            {
                new SaveMonJobRequest
                {
                    Job = SelectedJob.MonJob.ToDto(),
                    ConditionalAssignments = SelectedJob.ConditionalAssignments.Select(assign => assign.ToDto()).ToList()
                }
            });

            //I3D des gespeicherten Jobs wird vom Client gesetzt
            SelectedJob.MonJob.I3D = savedJobs.FirstOrDefault()?.I3D ?? 0;

            // Flags are cleared before closing with true, so the caller gets back a job with no
            // pending changes. If the service returned no job, I3D has just been set to 0.
            SetNoChanges();
            await TryCloseAsync(true);
        }
        /// <summary>
        /// Schaltet alle PropertyChanged-Flags hinsichtlich voraus gegangener Operationen aus
        /// </summary>
        private void SetNoChanges()
        {
            // Flags are reset at three levels: the model, its MonJob and that job's TimingSetting.
            // Each level is reset through SetUnchanged and through HasChanges = false. The null
            // checks stop at the first missing level; for example, a model without a MonJob gets
            // only its own flags reset.
            if (SelectedJob == null)
            {
                return;
            }

            SelectedJob.SetUnchanged();
            SelectedJob.MonJob?.SetUnchanged();
            SelectedJob.MonJob?.TimingSetting?.SetUnchanged();
            SelectedJob.HasChanges = false;

            if (SelectedJob.MonJob == null)
            {
                return;
            }

            SelectedJob.MonJob.HasChanges = false;

            if (SelectedJob.MonJob.TimingSetting != null)
            {
                SelectedJob.MonJob.TimingSetting.HasChanges = false;
            }
        }

        /// <summary>
        /// Closes with false after clearing the flags. Edits were made directly on the job objects
        /// and are not reverted here; they are just not sent to the service.
        /// </summary>
        private async Task Cancel()
        {
            SetNoChanges();
            await TryCloseAsync(false);
        }

        /// <summary>
        /// Opens the Wake-on-LAN dialog preset with the job's device and, if the dialog returns
        /// true, adds entries in two ways: manually entered devices first, then devices derived
        /// from network adapters of the chosen customer.
        /// </summary>
        private async Task OpenAddMacAddressDialog()
        {
            var vm = await IoC.Get<WakeOnLanAddMacAddressesViewModel>().Initialize(_customersLazy, _customerSitesLazy, _devices, SelectedJob.MonJob.DeviceI3D);

            var windowSettings = Manager.WindowSettings.WithSize(400, 290, 400, 290).NoResize();
            if (await _windowManager.ShowDialogAsync(vm, null, windowSettings) == true)
            {
                // Manual entries are compared with the MAC addresses already in the job's list,
                // and only entries with new addresses are added.
                if (vm.CustomWakeOnLanDevices.EmptyIfNull().Any())
                {
                    var customDevices = vm.CustomWakeOnLanDevices.Where(x => !SelectedJob.MonJob.WakeOnLanDevices.Select(y => y.MacAddress).Contains(x.MacAddress)).ToList();

                    SelectedJob.MonJob.WakeOnLanDevices.AddRange(customDevices);
                }

                // Without a selected customer, only the manual entries are added.
                if (vm.SelectedCustomer == null)
                {
                    return;
                }

                // Fetches all network adapters of the selected customer; they are narrowed to
                // specific devices below.
                var networkAdapters = (await IoC.Get<AssetManagementServerServiceContract>().GetAllAssetManagementNetworkAdapterByCustomer(vm.SelectedCustomer.I3D)).Data;

                if (!networkAdapters.EmptyIfNull().Any())
                {
                    return;
                }

                var filteredNetWorkAdapters = new List<AssetManagementNetworkAdapterDTO>();

                // Selected devices take precedence; otherwise every device the dialog lists is
                // used. For example, with two of ten devices selected, only the adapters of those
                // two pass.
                if (vm.SelectedDevices.EmptyIfNull().Any())
                {
                    filteredNetWorkAdapters.AddRange(networkAdapters.Where(x => vm.SelectedDevices.Cast<AssetManagementDeviceDTO>().Select(y => y.I3D).Contains(x.DeviceI3D)));
                }
                else if (vm.SelectedCustomerSite != null || vm.SelectedCustomer != null)
                {
                    filteredNetWorkAdapters.AddRange(networkAdapters.Where(x => vm.Devices.Select(y => y.I3D).Contains(x.DeviceI3D)));
                }
                else
                {
                    return;
                }

                if (!filteredNetWorkAdapters.Any())
                {
                    return;
                }

                var allDevices = new List<WakeOnLanDevice>();

                // Only adapters that are both net-enabled and physical produce entries, and only
                // when their device appears in the dialog's device list.
                foreach (var adapter in filteredNetWorkAdapters.Where(x => x.IsNetEnabled && x.IsPhysicalAdapter))
                {
                    var device = vm.Devices.FirstOrDefault(x => x.I3D == adapter.DeviceI3D);

                    if (device != null)
                    {

                        // The device name falls back from DNS host name to short name to long
                        // name, skipping any that is null or whitespace.
                        var wakeOnLanDevice = new WakeOnLanDevice
                        {
                            DeviceName = string.IsNullOrWhiteSpace(device.DNSHostName) ? string.IsNullOrWhiteSpace(device.ShortName) ? device.LongName : device.ShortName : device.DNSHostName,
                            MacAddress = adapter.MACAddress,
                            DeviceI3D = device.I3D
                        };

                        allDevices.Add(wakeOnLanDevice);
                    }
                }

                // DistinctBy keeps the first entry for each MAC; for example, two adapters
                // reporting the same MAC yield one entry. Unlike the manual entries, these are not
                // compared with MACs already in the job's list.
                allDevices = allDevices.DistinctBy(x => x.MacAddress).ToList();

                SelectedJob.MonJob.WakeOnLanDevices.AddRange(allDevices);
            }
        }

        /// <summary>
        /// Enables removal only while an entry of the Wake-on-LAN list is selected.
        /// </summary>
        private bool CaneRemove()
        {
            return SelectedWakeOnLanDevice != null;
        }

        private void RemoveSelectedWakeOnLanDevice()
        {
            SelectedJob.MonJob.WakeOnLanDevices.Remove(SelectedWakeOnLanDevice);
        }

        /// <summary>
        /// Enables clearing while the job's Wake-on-LAN list has entries.
        /// </summary>
        private bool CanClearList()
        {
            return SelectedJob.MonJob.WakeOnLanDevices.EmptyIfNull().Any();
        }

        private void ClearWakeOnLanDevices()
        {
            SelectedJob.MonJob.WakeOnLanDevices.Clear();
        }

        /// <summary>
        /// The dialog's Initialize is started without awaiting, so the dialog opens while its data
        /// loads. The job's uninstall application is replaced only when the dialog returns true.
        /// </summary>
        private async Task SelectUninstallationSoftware()
        {
            var viewModel = IoC.Get<SelectApplicationViewModel>();

            viewModel.Initialize().Forget();

            if (await _windowManager.ShowRiverDialogAsync(viewModel) != true)
            {
                return;
            }

            SelectedJob.MonJob.UninstallApplication = viewModel.SelectedApplication;
        }

        #region Customer
        /// <summary>
        /// Backs _customerSitesLazy. It loads the sites with an empty filter and wraps each DTO in
        /// a CustomerSite.
        /// </summary>
        private async Task<List<CustomerSite>> LoadCustomerSites()
        {
            var customerSiteResult = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
            return customerSiteResult.Data.Select(dto => new CustomerSite(dto)).ToList();
        }
        #endregion

        #region ObservableCollections
        /// <summary>
        /// Entry point for the job to edit. Assigning SelectedJob rewires the change handler; then
        /// the method starts background loads and clears change flags in the same way as
        /// SetNoChanges.
        /// </summary>
        public void EditJob(MonJobModel job)
        {
            SelectedJob = job;

            // The flag looks only at script parameters, but column loading starts when either
            // script parameters or return parameters reference a custom category column.
            HasCustomCategoryParameters = job?.MonJob?.MonScriptParameters?.Any(x => x.AssetManagementCustomCategoryColumnI3D.HasValue) == true;

            if (HasCustomCategoryParameters || (job?.MonJob?.MonScriptReturnParameters?.Any(x => x.AssetManagementCustomCategoryColumnI3D.HasValue) == true))
            {
                GetCustomCategoryColumns().Forget(); // Lade CustomCategoryColumns im Hintergrund
            }

            // Hole DisplayNames für alle Rückgabeparameter
            EnsureReturnParameterDisplayNames(job).Forget();

            // Raised again after the background loads have been started, even though the
            // SelectedJob setter already announced it.
            NotifyOfPropertyChange(() => IsTagsCollapsed);

            if (job == null)
            {
                return;
            }

            // Flags are cleared after the display-name task has started. That task marks each
            // parameter it fills as unchanged itself, so names arriving later are not counted as
            // edits.
            job.SetUnchanged();

            if (job.MonJob != null)
            {
                job.MonJob.SetUnchanged();
                job.MonJob.TimingSetting?.SetUnchanged();
            }

            job.HasChanges = false;

            if (job.MonJob == null)
            {
                return;
            }

            job.MonJob.HasChanges = false;

            if (job.MonJob.TimingSetting != null)
            {
                job.MonJob.TimingSetting.HasChanges = false;
            }
        }

        /// <summary>
        /// Ergänzt die Rückgabeparameter um Anzeigenamen, falls diese nicht vom Backend geliefert wurden.
        /// </summary>
        private async Task EnsureReturnParameterDisplayNames(MonJobModel job)
        {
            // Contacts the service only when the job has a script with a positive I3D and at least
            // one return parameter whose display name is blank; otherwise it returns without a
            // call.
            try
            {
                var scriptI3D = job?.MonJob?.Script?.I3D;
                if (scriptI3D == null || scriptI3D.Value <= 0)
                {
                    return;
                }

                var returnParameters = job.MonJob.MonScriptReturnParameters;
                if (!returnParameters.EmptyIfNull().Any())
                {
                    return;
                }

                var missingDisplayNames = returnParameters
                    .Where(param => string.IsNullOrWhiteSpace(param.DisplayName))
                    .ToList();

                if (!missingDisplayNames.Any())
                {
                    return;
                }

                var scriptReturnParameters = await _monScriptService.GetScriptReturnParametersByFilter(new MonScriptReturnParameterFilter
                {
                    ScriptI3Ds = new List<int> { scriptI3D.Value }
                });

                // Names match case-insensitively under the invariant culture. When several
                // definitions share a name, the first one wins; for example, 'Result' and 'RESULT'
                // map to a single entry.
                var returnParameterLookup = scriptReturnParameters
                    .GroupBy(param => param.ParameterName, StringComparer.InvariantCultureIgnoreCase)
                    .ToDictionary(group => group.Key, group => group.First(), StringComparer.InvariantCultureIgnoreCase);

                foreach (var targetParam in missingDisplayNames)
                {
                    // Parameters that have no name or no matching definition keep their blank
                    // display name.
                    if (targetParam.ParameterName != null &&
                        returnParameterLookup.TryGetValue(targetParam.ParameterName, out var definition))
                    {
                        targetParam.DisplayName = definition.DisplayName;
                        targetParam.SetUnchanged();
                    }
                }
            }
            catch
            {
                // Ignore errors – fallback to existing behaviour where DisplayName might be blank
            }
        }
        #endregion
        #region Conditional Assignment

        /// <summary>
        /// The create dialog opens non-modally and InitCreate is not awaited first. Its callback
        /// adds the finished assignment to the job's in-memory list, so the assignment is stored
        /// only by the next Save of the job.
        /// </summary>
        private void AddConditionalAssignment()
        {
            var editViewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var settings = Manager.WindowSettings.WithSize(1150, 650, 1150, 650);

            editViewModel.InitCreate(SelectedJob.MonJob.I3D, MonConditionalAssignmentParentType.MonitoringJob, _customersLazy,
                _customerSitesLazy, assignment =>
                {
                    SelectedJob.ConditionalAssignments.Add(assignment);
                }, SelectedJob.MonJob.Name).Forget();

            _windowManager.ShowWindowAsync(editViewModel, null, settings);
        }

        /// <summary>
        /// The copy is built from a DTO whose I3D is 0, so the create dialog treats it as a new
        /// assignment. The name gets the localized copy word followed by that I3D; for example,
        /// 'Rule A' becomes 'Rule A', the copy word, then '0'.
        /// </summary>
        private void CopyConditionalAssignment()
        {
            // Erstelle Kopie des aktuellen DTOs mit neuem Namen
            var assignmentDto = SelectedConditionalAssignment.ToDto();
            assignmentDto.I3D = 0; //wir setzen das I3D manuell hart auf 0 um uns somit die komplizierte Logik des Clientseitigen genericClones in der MonConditionalAssignment-Entity zu sparen, 
                                   //dieses Flag führt uns dazu, ausschließlich den DTO mit clones zu versehen, was wir hier nicht wollen, da wir eben schon an die Einzelentity kommen
            assignmentDto.Name = $"{assignmentDto.Name} {LocalizedStrings.MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie} {assignmentDto.I3D}"; // Name anpassen

            var copiedEntity = new MonConditionalAssignment(assignmentDto);
            var editViewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var settings = Manager.WindowSettings.WithSize(1150, 650, 1150, 650);

            editViewModel.InitCreate(copiedEntity, _customersLazy, _customerSitesLazy, assignment =>
            {
                SelectedJob.ConditionalAssignments.Add(assignment);
            }).Forget();

            _windowManager.ShowWindowAsync(editViewModel, null, settings);
        }

        private void DeleteConditionalAssignment()
        {
            // Any answer other than Yes leaves the assignment untouched.
            var result = MessageManager.Show(LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie,
                LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen, MessageBoxButton.YesNo,
                MessageBoxImage.None);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            SelectedConditionalAssignment.IsDisabled = true;

            //Loeschen muss ueber Speichern ausgeführt werden. Sonst bleibt die Bedingung eventuell trotz Löschung aktiv
            SelectedJob.ConditionalAssignments.Remove(SelectedConditionalAssignment);
        }

        private void EditConditionalAssignment()
        {
            // The selected assignment object itself is passed to the edit dialog, which opens
            // non-modally.
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var settings = Manager.WindowSettings.WithSize(1150, 650, 1150, 650);

            viewModel.InitEdit(SelectedConditionalAssignment, _customersLazy, _customerSitesLazy, async assignment =>
            {
                // Edits to an existing rule are saved straight away through the rule service,
                // separately from saving the job; the save is awaited, so errors surface.
                await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(assignment.ToDto().ObjectToList());
            }).Forget();

            _windowManager.ShowWindowAsync(viewModel, null, settings);
        }

        /// <summary>
        /// Only a true dialog result changes the job. Choosing a script then rebuilds both
        /// parameter lists from that script's definitions, so values entered for the previous
        /// script are discarded.
        /// </summary>
        private async Task SelectScriptFromLibrary()
        {
            var selectScriptViewModel = IoC.Get<DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.SelectScriptViewModel>();
            await selectScriptViewModel.Initialize(MonScriptKind.Job);

            var settings = Manager.WindowSettings.WithSize(980, 602, 500, 300);
            if (await _windowManager.ShowDialogAsync(selectScriptViewModel, null, settings) == true)
            {
                var scriptDTO = (selectScriptViewModel.SelectedTreeItem as ScriptTreeItemViewModel).MonScript;

                SelectedJob.MonJob.Script = new MonScript(scriptDTO);

                var result = await _monScriptService.GetScriptParametersByFilter(new MonScriptParameterFilter()
                {
                    ScriptI3Ds = [scriptDTO.I3D]
                });

                var list = new List<MonJobScriptParameter>();
                foreach (var param in result)
                {
                    var newParam = new MonJobScriptParameter();

                    // Each job parameter starts with the definition's default value;
                    // custom-category parameters may override it below.
                    newParam.Value = param.DefaultValue;
                    newParam.DisplayName = param.DisplayName;
                    newParam.IsRequired = param.IsRequired;
                    newParam.ParameterName = param.ParameterName;
                    newParam.ValueType = param.ValueType;
                    newParam.AssetManagementCustomCategoryColumnI3D = param.AssetManagementCustomCategoryColumnI3D;

                    // Custom-category parameters on a job with a device get their value resolved
                    // for that device. If the resolved list lacks the parameter, the default
                    // stays; if the call throws, the default is used with null turned into an
                    // empty string.
                    if (param.ValueType is MonScriptParameterValueType.CustomCategory && param.AssetManagementCustomCategoryColumnI3D is not null &&
                        SelectedJob?.MonJob?.DeviceI3D is not null)
                    {
                        try
                        {
                            var result2 = await _monScriptService.GetScriptParametersByFilterResolved(new MonScriptParameterResolvedFilter
                            {
                                ObjectI3D = SelectedJob.MonJob.DeviceI3D.Value,
                                MonScriptParameterFilter = new MonScriptParameterFilter()
                                {
                                    ScriptI3Ds = [scriptDTO.I3D],
                                    I3Ds = [param.I3D]
                                }
                            });

                            var monJobScriptParameters = result2.FirstOrDefault(p => p.I3D == param.I3D);

                            if (monJobScriptParameters is not null)
                            {
                                newParam.Value = monJobScriptParameters.DefaultValue;
                            }
                        }
                        catch (Exception e)
                        {
                            newParam.Value = param.DefaultValue ?? string.Empty;
                        }
                    }

                    list.Add(newParam);
                }

                SelectedJob.MonJob.MonScriptParameters = list.ToObservableCollection();

                //Return-Parameter sind für REQ-262614 wichtig
                var returnParameters = await _monScriptService.GetScriptReturnParametersByFilter(new MonScriptReturnParameterFilter()
                {
                    ScriptI3Ds = [scriptDTO.I3D]
                });

                // Return parameters copy name, display name, value type and column id; no value is
                // set on them.
                var returnParams = new List<MonJobScriptReturnParameter>();
                foreach (var param in returnParameters)
                {
                    var newParam = new MonJobScriptReturnParameter()
                    {
                        ParameterName = param.ParameterName,
                        DisplayName = param.DisplayName,
                        ValueType = param.ValueType,
                        AssetManagementCustomCategoryColumnI3D = param.AssetManagementCustomCategoryColumnI3D
                    };

                    returnParams.Add(newParam);
                }

                SelectedJob.MonJob.MonScriptReturnParameters = returnParams.ToObservableCollection();

                // The flag again considers only script parameters, as in EditJob. Here the column
                // load is awaited and starts when either list references a column.
                HasCustomCategoryParameters = result.Any(x => x.AssetManagementCustomCategoryColumnI3D is not null);

                if (HasCustomCategoryParameters || returnParams.Any(x => x.AssetManagementCustomCategoryColumnI3D is not null))
                {
                    await GetCustomCategoryColumns();
                }
            }
        }

        /// <summary>
        /// Prüft ob Aktionen im Editor zulässig sind: Warnung, es dürfen keine angelegten Regeln angezeigt werden die nicht von dem Nutzer editiert werden dürfen...
        /// </summary>
        private bool IsJobSelected()
        {
            //Bei Jobs ohne Regel werden die Button aktiv gesetzt. Nachträglich Regeln in dem Job einzufügen würde die ursprüngliche Zuweisung
            //ändern. Wenn eine bestimmte Regeln durch NUtzerentziehung nicht mehr gelesen werden kann führt das im Alltag zu Problemen
            return SelectedJob != null &&
                   SelectedJobHasGlobalAssignments() &&
                   SelectedJob.IsEditable;
        }

        /// <summary>
        /// Prüft, ob der aktuelle MonJob keine globalen Zuweisungen/Bedingungen hat oder der Nutzer das globale Recht besitzt.
        /// Globale Zuweisungen sind Zuweisungen ohne CustomerI3D bzw. mit ungültigen Werten.
        /// </summary>
        private bool SelectedJobHasGlobalAssignments()
        {
            // Keine Zuweisungen → immer editierbar
            if (SelectedJob != null && !SelectedJob.ConditionalAssignments.EmptyIfNull().Any())
            {
                // When SelectedJob is null this check is skipped, and the result can still be true
                // through the right flag; IsJobSelected tests for null before calling.
                return true;
            }

            // Kunden mit Recht KundenEinrichten haben immer Bearbeitungsrechte
            if (_hasGlobalCustomerRight)
            {
                // Without the right, the job is editable only if every assignment names a customer
                // other than -1. For example, ids 5 and 7 pass, but a single null or -1 id makes
                // the result false.
                return true;
            }

            // MonJob enthaelt keine globalen Zuweisungen. Somit können
            // Kunden nur Jobs editieren, die keine regelbasierte Zuweisung besitzen. (der Kunde kann global.)
            // Ansonsten könnte der Kunde mit einem global zugewiesenen Bundle seine Berechtigungen umgehen.
            return SelectedJob != null && SelectedJob.ConditionalAssignments.All(ass => ass.CustomerI3D.HasValue &&
                                                                                        ass.CustomerI3D.Value != -1);
        }

        /// <summary>
        /// Prüft ob Bearbeitungsaktionen für ausgewählte Zuweisung zulässig sind.
        /// </summary>
        private bool CanEditConditionalAssignment()
        {
            // For example, an assignment for customer 12 is editable only if 12 is in the list
            // from DoInitialize, and an assignment without a customer needs the global right. An
            // id of -1 has a value, so it goes through the list check.
            if (SelectedJob?.IsEditable != true || SelectedConditionalAssignment is null)
            {
                return false;
            }

            // Unterscheidung: einzelne Zuweisung vs. Gesamtjob-Recht
            if (SelectedConditionalAssignment.CustomerI3D.HasValue)
            {
                // Einzelne Zuweisung: I3D muss in Liste der erlaubten Kunden sein
                return _allowedCustomerI3Ds.Contains(SelectedConditionalAssignment.CustomerI3D.Value);
            }

            // Globale Zuweisung: prüfe ob Nutzer global KundenEinrichten hat
            return _hasGlobalCustomerRight;
        }
        #endregion

        private async Task LoadAllServicesDistinct()
        {
            // Loads only once: a filled list is kept, and later calls reuse it.
            if (WindowsServices.EmptyIfNull().Any())
            {
                return;
            }

            var allServices = await IoC.Get<AssetManagementServerServiceContract>().GetAssetManagementServiceListDistinct();

            var allNames = allServices.Data;

            // Groups by the part of the name before the first underscore, and a name without one
            // forms its own key. A group of one keeps the full name, while larger groups become
            // the prefix plus '_' with the first caption; for example, 'Svc_1' and 'Svc_2' become
            // 'Svc_'.
            var grouped = allNames.GroupBy(x => x.ServiceName.Split('_')[0]).ToList();

            WindowsServices = new BindableCollection<AssetManagementServiceDTO>(grouped.Select(group => new AssetManagementServiceDTO
            {
                Caption = group.First().Caption,
                ServiceName = group.Count() == 1 ? group.First().ServiceName : group.Key + "_"
            }));

            NotifyOfPropertyChange(() => WindowsServices);
        }

        /// <summary>
        /// The loading indicator covers only the service list load. The dialog's callback
        /// overwrites the job's CommandValue with JSON holding the chosen names, replacing any
        /// earlier value.
        /// </summary>
        private async Task SelectService()
        {
            LoadingText = LocalizedStrings.LadeDaten;
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                await LoadAllServicesDistinct();
            }

            var selectServiceViewModel = IoC.Get<MonWinServiceCheckAddNameViewModel>();

            selectServiceViewModel.Initialize(names =>
            {
                SelectedJob.MonJob.CommandValue = Newtonsoft.Json.JsonConvert.SerializeObject(new ServiceRestartJobInput
                {
                    ServiceNames = names
                });
            }, WindowsServices);

            // The dialog result is not checked; the job changes only if the callback runs.
            await _windowManager.ShowDialogAsync(selectServiceViewModel, null, ResizeMode.CanResize, 900, 550);
        }

        /// <summary>
        /// Loads all columns together with their categories. Any error leaves an empty collection
        /// instead of propagating, which matters because EditJob starts this call without awaiting
        /// it.
        /// </summary>
        private async Task GetCustomCategoryColumns()
        {
            try
            {
                // Hole Custom Category Spalten
                var filter = new AssetManagementCustomCategoryColumnFilter { Include = AssetManagementCustomCategoryColumnFilterInclude.AssetManagementCustomCategory };
                var result = await IoC.Get<Contracts.Bradefen.IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryColumnsByFilter(filter);

                CustomCategoryColumns = result.Data
                    .Select(x => new AssetManagementCustomCategoryColumn(x))
                    .ToObservableCollection();
            }
            catch (Exception ex)
            {
                CustomCategoryColumns = new ObservableCollection<AssetManagementCustomCategoryColumn>();
            }
        }

        #region Commands

        /// <summary>
        /// Assigned in InitCommands. OnSelectedJobPropertyChanged casts these to DelegateCommand or
        /// AsyncCommand to re-raise CanExecute, so a command of any other ICommand type would not
        /// be refreshed there.
        /// </summary>
        public ICommand AddConditionalAssignmentCommand { get; set; }

        public ICommand CopyConditionalAssignmentCommand { get; set; }

        public ICommand DeleteConditionalAssignmentCommand { get; set; }

        public ICommand EditConditionalAssignmentCommand { get; set; }

        public ICommand SelectScriptFromLibraryCommand { get; set; }

        public ICommand SelectServiceCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// The Wake-on-LAN commands and the cancel command are not refreshed by
        /// OnSelectedJobPropertyChanged.
        /// </summary>
        public ICommand OpenAddMacAddressDialogCommand { get; private set; }

        public ICommand RemoveSelectedWakeOnLanDeviceCommand { get; private set; }

        public ICommand ClearWakeOnLanDevicesCommand { get; private set; }

        public ICommand SelectUninstallationSoftwareCommand { get; private set; }

        #endregion
        #region Daten

        private MonJobModel _selectedJob;
        #endregion
        #region Properties

        /// <summary>
        /// Gibt den in der Übersicht ausgewählten Job weiter. Auf Basis dessern wird der Wert gesetzt
        /// </summary>
        [DoNotWire]
        public MonJobModel SelectedJob
        {
            get => _selectedJob;
            set
            {
                // The handler is detached from the old job before the swap and attached to the new
                // one, so only the current job triggers refreshes.
                if (_selectedJob != null)
                {
                    _selectedJob.PropertyChanged -= OnSelectedJobPropertyChanged;
                }
                Set(ref _selectedJob, value);
                if (_selectedJob != null)
                {
                    _selectedJob.PropertyChanged += OnSelectedJobPropertyChanged;
                }
                // Benachrichtige UI-Bindungen, wenn Editierbarkeit/Bearbeitung sich ändern oder Recht-Info neu geladen wird
                NotifyOfPropertyChange(() => ShowNotEditableInfo);
                NotifyOfPropertyChange(() => NotEditableReasonText);
                NotifyOfPropertyChange(() => IsTagsCollapsed);
            }
        }

        /// <summary>
        /// Only the four listed property names trigger a refresh. Changes raised by the nested
        /// MonJob do not reach this handler, because it is attached to the model only.
        /// </summary>
        private void OnSelectedJobPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Bei relevanten Änderungen UI-Bindungen informieren, damit der Store-Editor Buttons und Infos korrekt anzeigt
            if (e.PropertyName == nameof(MonJobModel.IsEditable) ||
                e.PropertyName == nameof(MonJobModel.HasChanges) ||
                e.PropertyName == nameof(MonJobModel.MonJob) ||
                e.PropertyName == nameof(MonJobModel.ConditionalAssignments))
            {
                NotifyOfPropertyChange(() => ShowNotEditableInfo);
                NotifyOfPropertyChange(() => NotEditableReasonText);

                // CanExecute für Buttons neu berechnen
                (AddConditionalAssignmentCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                (EditConditionalAssignmentCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                (CopyConditionalAssignmentCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                (DeleteConditionalAssignmentCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                (SelectScriptFromLibraryCommand as AsyncCommand)?.RaiseCanExecuteChanged();
                (SelectServiceCommand as AsyncCommand)?.RaiseCanExecuteChanged();
                (SelectUninstallationSoftwareCommand as AsyncCommand)?.RaiseCanExecuteChanged();
            }
        }

        public ObservableCollection<RecurrenceDayOption> DayOptions
        {
            get => _dayOptions;
            set => Set(ref _dayOptions, value);
        }

        public ObservableCollection<ChecklistRecurrenceDaySeedOption> DaySeedOptions
        {
            get => _daySeedOptions;
            set => Set(ref _daySeedOptions, value);
        }

        public ObservableCollection<TimingSettingsIntervalKinds> Intervals
        {
            get => _intervals;
            set => Set(ref _intervals, value);
        }

        public ObservableCollection<RestartRequestDelaySettings> RestartRequestDelayOptions
        {
            get => _restartRequestDelayOptions;
            set => Set(ref _restartRequestDelayOptions, value);
        }

        public ObservableCollection<MonJobType> JobTypes
        {
            get => _jobTypes;
            set => Set(ref _jobTypes, value);
        }

        /// <summary>
        /// Read by the edit, copy and delete handlers and by CanEditConditionalAssignment.
        /// </summary>
        public MonConditionalAssignment SelectedConditionalAssignment
        {
            get => _selectedConditionalAssignment;
            set => Set(ref _selectedConditionalAssignment, value);
        }

        /// <summary>
        /// Filled once by LoadAllServicesDistinct and passed to the service dialog.
        /// </summary>
        public BindableCollection<AssetManagementServiceDTO> WindowsServices
        {
            get => _windowsServices;
            set => Set(ref _windowsServices, value);
        }

        public ObservableCollection<AssetManagementApplicationDTO> AllApplications
        {
            get => _allApplications;
            set => Set(ref _allApplications, value);
        }

        private WakeOnLanDevice _selectedWakeOnLanDevice;
        public WakeOnLanDevice SelectedWakeOnLanDevice
        {
            get => _selectedWakeOnLanDevice;
            set => Set(ref _selectedWakeOnLanDevice, value);
        }

        /// <summary>
        /// Set by EditJob and SelectScriptFromLibrary from script parameters only.
        /// </summary>
        private bool _hasCustomCategoryParameters;
        public bool HasCustomCategoryParameters
        {
            get => _hasCustomCategoryParameters;
            set => Set(ref _hasCustomCategoryParameters, value);
        }

        /// <summary>
        /// Filled by GetCustomCategoryColumns. It stays null until the first load and becomes an
        /// empty collection after a failed one.
        /// </summary>
        private ObservableCollection<AssetManagementCustomCategoryColumn> _customCategoryColumns;
        public ObservableCollection<AssetManagementCustomCategoryColumn> CustomCategoryColumns
        {
            get => _customCategoryColumns;
            set => Set(ref _customCategoryColumns, value);
        }

        // Informationen zu Editierbarkeit der ausgewählten Job
        public bool IsTagsCollapsed => (SelectedJob?.MonJob?.I3D ?? 0) <= 0 || SelectedJob?.MonJob?.Tags?.Any() != true;
        
        /// <summary>
        /// Both values are computed on every read and announced by the SelectedJob setter and by
        /// OnSelectedJobPropertyChanged. IsTagsCollapsed above is true for unsaved jobs with an I3D
        /// of 0 or less and for jobs without tags.
        /// </summary>
        public bool ShowNotEditableInfo => SelectedJob != null && !SelectedJob.IsEditable;
        public string NotEditableReasonText => SelectedJob != null && !SelectedJob.IsEditable ? BuildDetailedNotEditableMessage() : string.Empty;

        /// <summary>
        /// Collects up to two reasons and joins them with the localized separator. For example, a
        /// missing right plus three restricted customers gives the right text, the separator, then
        /// the no-access text containing '3' and the plural word. When neither reason applies, the
        /// generic text is returned.
        /// </summary>
        private string BuildDetailedNotEditableMessage()
        {
            var reasons = new List<string>();

            // 1. Prüfung: Fehlt globales Recht?
            if (SelectedJob.IsMissingGlobalCustomerRight)
            {
                // The right name is fetched synchronously each time the message is built; if it is
                // null or empty, the generic reason text is used instead.
                var rightName = GetGlobalCustomerRightName();
                var rightPart = !string.IsNullOrEmpty(rightName)
                    ? string.Format(LocalizedStrings.MonJobManagementViewModel_NotEditableReason_MissingRight, rightName)
                    : LocalizedStrings.MonJobManagementViewModel_NotEditableReason;
                reasons.Add(rightPart);
            }

            // 2. Prüfung: Hat Kunden ohne Zugriff
            if (SelectedJob.RestrictedCustomerI3Ds?.Any() == true)
            {
                // A count of 1 picks the singular word; any other count picks the plural.
                var customersPart = $"{SelectedJob.RestrictedCustomerI3Ds.Count} " +
                    (SelectedJob.RestrictedCustomerI3Ds.Count == 1 ? LocalizedStrings.MonJobManagementViewModel_NotEditableReason_Customer : LocalizedStrings.MonJobManagementViewModel_NotEditableReason_Customers);
                reasons.Add(string.Format(LocalizedStrings.MonJobManagementViewModel_NotEditableReason_NoCustomerAccess, customersPart));
            }

            return reasons.Any()
                ? string.Join(LocalizedStrings.MonJobManagementViewModel_NotEditableReason_Separator, reasons)
                : LocalizedStrings.MonJobManagementViewModel_NotEditableReason;
        }

        /// <summary>
        /// Blocks through AsyncContext.Run. It returns null when the call fails, throws, or the
        /// right id is not in the returned list.
        /// </summary>
        private string GetGlobalCustomerRightName()
        {
            try
            {
                var result = AsyncContext.Run(() => IoC.Get<Contracts.Bradefen.IUserRightsService>().GetRights());
                if (result.IsSuccess)
                {
                    var right = result.Data?.FirstOrDefault(r => r.I3D == CustomerSetupRightI3D);
                    return right?.Text;
                }
            }
            catch
            {
                // Fallback falls Rechte-Service nicht verfügbar
                return null;
            }
            return null;
        }

        #endregion
    }
}
