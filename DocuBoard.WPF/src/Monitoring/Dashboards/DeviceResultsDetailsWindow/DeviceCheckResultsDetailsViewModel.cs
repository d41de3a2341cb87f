/*
 * View model for a window that lists one device's monitoring checks with their latest result and a
 * result trend. Each of the three constructors either sorts a supplied list of checks or loads the
 * device's check definitions from IMonitoringCheckService, and can then start LoadCheckTrend for
 * every entry. LoadCheckTrend fetches one page of results together with the check definition,
 * fills the entry's CheckTrend on the UI dispatcher and builds chart view models for hard disk,
 * performance and file size checks. Those diagrams are collected so SendDataAsMail can export
 * their charts as PNG files for the mail dialog. The two Windows-service commands trim non-running
 * services from a check or add them to the excluded-services list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Helper;
using DocuBoard.WPF.Views.Settings.Monitoring.WinServiceSettings;
using GarteRex.Common.Extensions;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow
{
    /// <summary>
    /// Caliburn.Micro Screen, so the window manager can show it and TryCloseAsync can close it.
    /// </summary>
    public sealed class DeviceCheckResultsDetailsViewModel : Screen
    {
        /// <summary>
        /// Passed on to the service-check edit view and the mail recipient dialog.
        /// </summary>
        private readonly int _customerI3D;
        /// <summary>
        /// Device filter for every trend request in LoadCheckTrend, and the device handed to the
        /// service-check edit view.
        /// </summary>
        private readonly int _deviceI3D;
        /// <summary>
        /// Resolved only after InitCommands, which is harmless because the commands use it only
        /// when they execute.
        /// </summary>
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Every diagram GenerateGraphView creates is appended here and nothing removes one, so
        /// reloading a trend adds another diagram that SendDataAsMail will also export.
        /// </summary>
        private readonly List<IBaseDiagram> _diagramViewModel;
        private bool _isLoading;
        private ObservableCollection<CheckWithResult> _deviceCheckResults;

        /// <summary>
        /// Builds the view from a device dashboard entry, which also supplies LastContact; with
        /// checks null the entries are fetched asynchronously instead of sorted from the argument.
        /// </summary>
        public DeviceCheckResultsDetailsViewModel(MonitoringDeviceDashboardDTO device, int customerI3D, List<CheckWithResult> checks = null, string displayName = null, bool showCheckTrends = false)
        {
            _customerI3D = customerI3D;
            DisplayName = string.IsNullOrWhiteSpace(displayName) ? LocalizedStrings.DeviceCheckResultsDetailsViewModel_DeviceCheckResultsDetailsViewModel_Checkergebnisse : displayName;
            // Holds the device values only long enough to copy the name and the supplied checks.
            var deviceResults = new DeviceContentContainer
            {
                DeviceI3D = device.DeviceI3D, CheckWithResults = checks, Name = device.DeviceName
            };
            _diagramViewModel = new List<IBaseDiagram>();
            DeviceName = deviceResults.Name;
            LastContact = device.LastContact;
            _deviceI3D = device.DeviceI3D;

            if (checks == null)
            {
                // The continuation runs once LoadDeviceChecks finishes and then starts a trend
                // load for each loaded entry; reload actions need not be set here because
                // LoadDeviceChecks passes one to each CheckWithResult it creates.
                this.LoadDeviceChecks(device.DeviceI3D).ContinueWith(x =>
                {
                    foreach (var deviceCheckResult in this.DeviceCheckResults)
                    {
                        // Forget starts the task without awaiting it, so trend loads for all
                        // entries run side by side.
                        this.LoadCheckTrend(deviceCheckResult).Forget();
                    }
                });
            }
            else
            {
                // Sorts by check id descending, then by execution time ascending; for ids 3, 5, 5
                // the two id-5 entries come first, earliest first, then id 3.
                this.DeviceCheckResults = deviceResults.CheckWithResults.OrderByDescending(x => x.CheckI3D).ThenBy(x => x.ExecutedAt).ToObservableCollection();
            }

            // Only the first entry's first trend item is inspected, and only that entry gets the
            // flag; when checks are still loading the null-conditionals make this a no-op.
            if (this.DeviceCheckResults?.FirstOrDefault()?.CheckTrend?.FirstOrDefault()?.SelfHealingCheckOutput != null)
            {
                this.DeviceCheckResults.FirstOrDefault().HasSelfHealingOutput = true;
            }

            InitCommands();
            _windowManager = IoC.Get<IWindowManager>();

            if (showCheckTrends)
            {
                // Each entry gets its trend loaded now and an action it can call later to reload
                // its own trend.
                foreach (var deviceCheckResult in this.DeviceCheckResults)
                {
                    this.LoadCheckTrend(deviceCheckResult).Forget();
                    // The lambda captures the foreach variable, which is a fresh variable per
                    // iteration, so each action reloads its own entry.
                    deviceCheckResult.LoadCheckTrendAction = _ => this.LoadCheckTrend(deviceCheckResult).Forget();
                }
            }
        }

        /// <summary>
        /// Same as the device-dashboard constructor but built from a customer overview entry, which
        /// supplies no LastContact; here the self-healing check runs after the trend loads have
        /// been started.
        /// </summary>
        public DeviceCheckResultsDetailsViewModel(MonitoringCustomerDashboardOverviewDTO device, int customerI3D, List<CheckWithResult> checks = null, string displayName = null, bool showCheckTrends = false)
        {
            _customerI3D = customerI3D;
            DisplayName = string.IsNullOrWhiteSpace(displayName) ? LocalizedStrings.DeviceCheckResultsDetailsViewModel_DeviceCheckResultsDetailsViewModel_Checkergebnisse : displayName;
            var deviceResults = new DeviceContentContainer
            {
                DeviceI3D = device.DeviceI3D, CheckWithResults = checks, Name = device.DeviceName
            };
            _diagramViewModel = new List<IBaseDiagram>();
            DeviceName = deviceResults.Name;
            _deviceI3D = device.DeviceI3D;

            if (checks == null)
            {
                this.LoadDeviceChecks(device.DeviceI3D).ContinueWith(x =>
                {
                    foreach (var deviceCheckResult in this.DeviceCheckResults)
                    {
                        this.LoadCheckTrend(deviceCheckResult).Forget();
                        deviceCheckResult.LoadCheckTrendAction = _ => this.LoadCheckTrend(deviceCheckResult).Forget();
                    }
                });
            }
            else
            {
                this.DeviceCheckResults = deviceResults.CheckWithResults.OrderByDescending(x => x.CheckI3D).ThenBy(x => x.ExecutedAt).ToObservableCollection();
            }

            InitCommands();
            _windowManager = IoC.Get<IWindowManager>();

            if (showCheckTrends)
            {
                foreach (var deviceCheckResult in this.DeviceCheckResults)
                {
                    this.LoadCheckTrend(deviceCheckResult).Forget();
                    deviceCheckResult.LoadCheckTrendAction = _ => this.LoadCheckTrend(deviceCheckResult).Forget();
                }
            }

            // Trend loads started above run asynchronously, so this may see CheckTrend before they
            // fill it; LoadCheckTrend repeats the same check when it finishes.
            if (this.DeviceCheckResults?.FirstOrDefault()?.CheckTrend?.FirstOrDefault()?.SelfHealingCheckOutput != null)
            {
                this.DeviceCheckResults.FirstOrDefault().HasSelfHealingOutput = true;
            }
        }

        /// <summary>
        /// Builds the view from a prepared container; its CheckWithResults must not be null, since
        /// OrderByDescending throws on a null source.
        /// </summary>
        public DeviceCheckResultsDetailsViewModel(DeviceContentContainer deviceContentContainer, int customerI3D, List<CheckWithResult> checks = null, string displayName = null, bool showCheckTrends = false)
        {
            _customerI3D = customerI3D;
            DisplayName = string.IsNullOrWhiteSpace(displayName) ? LocalizedStrings.DeviceCheckResultsDetailsViewModel_DeviceCheckResultsDetailsViewModel_Checkergebnisse : displayName;
            _diagramViewModel = new List<IBaseDiagram>();
            DeviceName = deviceContentContainer.Name;
            LastContact = deviceContentContainer.LastContact;
            _deviceI3D = deviceContentContainer.DeviceI3D;
            this.DeviceCheckResults = deviceContentContainer.CheckWithResults.OrderByDescending(x => x.CheckI3D).ThenBy(x => x.ExecutedAt).ToObservableCollection();
            InitCommands();
            _windowManager = IoC.Get<IWindowManager>();

            if (showCheckTrends)
            {
                foreach (var checkResult in this.DeviceCheckResults)
                {
                    this.LoadCheckTrend(checkResult).Forget();
                    checkResult.LoadCheckTrendAction = _ => this.LoadCheckTrend(checkResult).Forget();
                }
            }

            if (this.DeviceCheckResults.FirstOrDefault()?.CheckTrend?.FirstOrDefault()?.SelfHealingCheckOutput != null)
            {
                this.DeviceCheckResults.FirstOrDefault().HasSelfHealingOutput = true;
            }
        }

        public ICommand<CheckWithResult> RemoveWinServicesCommand { get; private set; }
        public ICommand<CheckWithResult> BlacklistWinServicesCommand { get; private set; }
        public ICommand<string> NextPageCommand { get; private set; }
        public ICommand<string> SkipNextPageCommand { get; private set; }
        public ICommand<string> PreviousPageCommand { get; private set; }
        public ICommand<string> SkipPreviousPageCommand { get; private set; }
        public string DeviceName { get; set; }
        public DateTime? LastContact { get; set; }

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes. Concurrent LoadCheckTrend
        /// calls share this one flag, so the first load to finish sets it back to false.
        /// </summary>
        public bool IsLoading
        {
            get => this._isLoading;
            set
            {
                if (value == this._isLoading)
                {
                    return;
                }

                this._isLoading = value;
                this.NotifyOfPropertyChange(() => this.IsLoading);
            }
        }

        public ICommand SendDataAsMailCommand { get; set; }

        /// <summary>
        /// Set raises the change notification, so replacing the collection from LoadDeviceChecks
        /// updates the bound view.
        /// </summary>
        public ObservableCollection<CheckWithResult> DeviceCheckResults
        {
            get
            {
                return _deviceCheckResults;
            }

            set
            {
                Set(ref _deviceCheckResults, value, nameof(DeviceCheckResults));
            }
        }

        /// <summary>
        /// Plain auto-property without change notification; LoadCheckTrend sets it to true at the
        /// start of every load.
        /// </summary>
        public bool ShowCheckTrends { get; set; }

        /// <summary>
        /// Creates the commands the view binds to; the constructors call it before resolving the
        /// window manager.
        /// </summary>
        private void InitCommands()
        {
            SendDataAsMailCommand = new DelegateCommand(SendDataAsMail);
            RemoveWinServicesCommand = new AsyncCommand<CheckWithResult>(RemoveWinServices);
            BlacklistWinServicesCommand = new AsyncCommand<CheckWithResult>(BlacklistWinServices);
        }

        /// <summary>
        /// Exports every chart of every collected diagram to the temp folder, then opens the mail
        /// recipient dialog with all entries, the device name, the customer and the exported file
        /// names.
        /// </summary>
        private void SendDataAsMail()
        {
            List<string> filenames = new List<string>();
            int devCounter = 0;
            if (_diagramViewModel != null)
            {
                foreach (IBaseDiagram diagram in _diagramViewModel.EmptyIfNull())
                {
                    foreach (var chart in diagram.ChartControl.EmptyIfNull())
                    {
                        // The name combines the chart's index in its diagram with the diagram's
                        // position; the second diagram's charts at index 0 and 1 give chart0i1.png
                        // and chart1i1.png. GenerateGraphView assigns an empty ChartControl list,
                        // so a diagram exports charts only if something adds them afterwards.
                        string outFilename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"chart{diagram.ChartControl.IndexOf(chart)}i{devCounter}.png");
                        chart.ExportToImage(outFilename);
                        filenames.Add(outFilename);
                    }

                    devCounter++;
                }
            }

            var selectMailRecipientViewModel = IoC.Get<SelectMailRecipientViewModel>();
            selectMailRecipientViewModel.Initialize(this.DeviceCheckResults.ToList(), DeviceName, _customerI3D, filenames);
            var setting = WindowSettings.WithSize(460, 250, 460, 250).NoResize();
            // Not awaited, so this method returns while the dialog is still open.
            _windowManager.ShowDialogAsync(selectMailRecipientViewModel, null, setting);
        }

        /// <summary>
        /// Removes every service that was not running in the latest output from a Windows-service
        /// check and saves the check, after the user confirms. Does nothing for other check types
        /// or when the definition can't be loaded.
        /// </summary>
        private async Task RemoveWinServices(CheckWithResult check)
        {
            var output = check?.CheckOutput as WindowsServiceCheckOutput;
            if (output == null)
            {
                return;
            }

            // Reloads the current definition by id; ObjectToList wraps the single id into the list
            // the filter expects.
            var checks = await IoC.Get<IMonitoringCheckService>().GetMonChecks(new MonCheckFilter { I3Ds = check.CheckI3D.ObjectToList() });
            if (checks.IsError || !checks.Data.Any())
            {
                return;
            }

            // Anything except OK leaves the check unchanged.
            var messageResult = IoC.Get<IMessageManager>().Show(LocalizedStrings.WollenSieAlleDiensteDie, LocalizedStrings.CheckBereinigen, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
            if (messageResult != MessageBoxResult.OK)
            {
                return;
            }

            var checkEditView = IoC.Get<MonWinServiceCheckEditViewModel>();
            // The edit view model is initialized from the first returned definition and does the
            // saving.
            checkEditView.InitializeEdit(new MonCheck(checks.Data.First()), _deviceI3D, _customerI3D);
            // Any state other than Running counts, so stopped and paused services are both
            // removed.
            var checksNotRunning = output.WindowsServiceCheckResults.Where(x => x.State != WindowsServiceState.Running).Select(x => x.WindowsServiceName).ToList();
            ListExtensions.RemoveWhere(checkEditView.CheckInput.WindowsServiceNames, serviceName => checksNotRunning.Contains(serviceName));
            // A check left with no services is not saved; the user sees an error and the window
            // stays open.
            if (checkEditView.CheckInput.WindowsServiceNames.Count == 0)
            {
                IoC.Get<IMessageManager>().ShowError(LocalizedStrings
                             .DeviceCheckResultsDetailsViewModel_RemoveWinServices_Dieser_Check,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Keeps the self-healing service list in step with the monitored list.
            ListExtensions.RemoveWhere(checkEditView.SelfHealInput.WindowsServiceNames, serviceName => checksNotRunning.Contains(serviceName));
            // The save result is not inspected; the window closes right after the command is
            // executed.
            checkEditView.SaveCommand.Execute(null);
            await this.TryCloseAsync();
        }

        /// <summary>
        /// Lets the user pick which of the non-running services from the latest output go onto the
        /// excluded-services list, then saves the picked names.
        /// </summary>
        private async Task BlacklistWinServices(CheckWithResult check)
        {
            if (!(check?.CheckOutput is WindowsServiceCheckOutput output))
            {
                return;
            }

            var checks = await IoC.Get<IMonitoringCheckService>().GetMonChecks(new MonCheckFilter { I3Ds = check.CheckI3D.ObjectToList() });
            if (checks.IsError || !checks.Data.Any())
            {
                return;
            }

            var toSaveDto = new List<AssetManagementExcludedWindowsServiceDTO>();
            var windowsMonitoringViewModel = IoC.Get<MonitoringExcludedServiceCheckAddNameViewModel>();
            // The callback appends each name the dialog hands back to toSaveDto; the dialog is
            // offered only services whose state is not Running, with display name as caption.
            windowsMonitoringViewModel.Initialize(
                names => { toSaveDto.AddRange(names.Select(x => new AssetManagementExcludedWindowsServiceDTO { ServiceName = x }).ToList()); },
                new BindableCollection<AssetManagementServiceNameDTO>(output.WindowsServiceCheckResults.Where(x => x.State != WindowsServiceState.Running).Select(x => new AssetManagementServiceNameDTO { Caption = x.WindowsServiceDisplayName, ServiceName = x.WindowsServiceName })));

            await _windowManager.ShowDialogAsync(windowsMonitoringViewModel, null, System.Windows.ResizeMode.CanResize, 900, 550);
            // Empty when the dialog was closed without handing back names, in which case nothing
            // is saved.
            if (toSaveDto.Count < 1)
            {
                return;
            }

            // Only a failed save is reported; success gives no message.
            var result = await IoC.Get<IExcludedWindowsServices>().SaveExcludedWindowsServices(toSaveDto);
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    LocalizedStrings.AddService_FehlerBeimSpeichernDerAusgeschlossenenServices,
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Replaces DeviceCheckResults with one entry per check definition of the device, carrying
        /// only id, name and type; results come later from LoadCheckTrend, which each entry can
        /// trigger through the action passed to its constructor.
        /// </summary>
        private async Task LoadDeviceChecks(int deviceI3D)
        {
            var deviceChecks = await IoC.Get<IMonitoringCheckService>().GetMonChecks(new MonCheckFilter { DeviceI3Ds = deviceI3D.ObjectToList() });
            this.DeviceCheckResults = deviceChecks.Data.Select(x => new CheckWithResult(a => this.LoadCheckTrend(a).Forget()) { CheckI3D = x.I3D, CheckName = x.Name, CheckType = x.CheckType }).ToObservableCollection();
            if (this.DeviceCheckResults.FirstOrDefault()?.CheckTrend?.FirstOrDefault()?.SelfHealingCheckOutput != null)
            {
                this.DeviceCheckResults.FirstOrDefault().HasSelfHealingOutput = true;
            }
        }

        /// <summary>
        /// Fetches check definitions by id; used by LoadCheckTrend for name, input and self-healing
        /// input.
        /// </summary>
        private async Task<Result<List<MonCheckDTO>>> LoadChecks(List<int> i3ds)
        {
            return await IoC.Get<IMonitoringCheckService>().GetMonChecks(new MonCheckFilter { I3Ds = i3ds });
        }

        /// <summary>
        /// Loads one page of results for a single check on this device and copies the newest result
        /// on that page into the entry. It rebuilds the entry's trend list and creates a diagram
        /// for the supported check types.
        /// </summary>
        private async Task LoadCheckTrend(CheckWithResult checkWithResult)
        {
            this.IsLoading = true;
            this.ShowCheckTrends = true;
            // Twenty results per page, or all of them in one page when the entry's LoadAllResults
            // is set; the page number comes from the entry's CurrentPageIndex.
            var checkServicePagedResult = await IoC.Get<IMonitoringCheckService>().GetMonCheckDevicePagedResultsByFilter(new MonCheckDeviceResultPagingRequest
            {
                Filter = new MonCheckDeviceResultFilter { CheckI3Ds = checkWithResult.CheckI3D.ObjectToList(), DeviceI3Ds = _deviceI3D.ObjectToList() },
                Page = checkWithResult.CurrentPageIndex,
                EntriesPerPage = checkWithResult.LoadAllResults ? int.MaxValue : 20,
            });

            var checks = await this.LoadChecks(checkWithResult.CheckI3D.ObjectToList());
            // On a definition error the entry keeps its previous trend and result values.
            if (checks.IsError)
            {
                this.IsLoading = false;
                return;
            }

            // Replaced before the paging result is checked, so a failed result request leaves an
            // empty trend rather than the old one.
            checkWithResult.CheckTrend = new ObservableCollection<DeviceCheckTrendModel>();
            if (checkServicePagedResult.IsError)
            {
                this.IsLoading = false;
                return;
            }

            // A reported page count of 0 becomes 1, so there is always at least one page.
            checkWithResult.PageCount = checkServicePagedResult.Data.PageCount == 0 ? 1 : checkServicePagedResult.Data.PageCount;
            checkWithResult.EntryCount = checkServicePagedResult.Data.Count;
            // Newest result for this check among the current page's results, not necessarily the
            // newest overall when another page is shown.
            var lastCheck = checkServicePagedResult.Data.Result.Where(x => x.CheckI3D == checkWithResult.CheckI3D).OrderByDescending(x => x.ExecutedAt).FirstOrDefault();
            var check = checks.Data.FirstOrDefault(x => x.I3D == checkWithResult.CheckI3D);
            checkWithResult.CheckName = check?.Name;
            checkWithResult.CheckInputJson = check?.CheckInput;
            checkWithResult.CheckInput = check == null ? null : CheckOverviewHelper.ConvertCheckInputJsonToCheckInputObject(check.CheckInput, check.CheckType);
            // With no result on the page, the execution time becomes DateTime.MinValue and
            // DeviceI3D becomes 0.
            checkWithResult.ExecutedAt = lastCheck?.ExecutedAt ?? DateTime.MinValue;
            checkWithResult.CheckOutput = CheckOverviewHelper.ConvertCheckOutputJsonToObject(lastCheck?.CheckOutput, checkWithResult.CheckType);
            checkWithResult.CheckResult = lastCheck?.CheckResult;
            checkWithResult.DeviceI3D = lastCheck?.DeviceI3D ?? 0;
            // Converts each result's JSON output, self-healing output and follow-up output into
            // objects, using the same definition's input and self-healing input for every item.
            foreach (var checkDeviceResult in checkServicePagedResult.Data.Result)
            {
                var deviceCheckTrendModel = new DeviceCheckTrendModel
                {
                    ExecutedAt = checkDeviceResult.ExecutedAt,
                    CheckI3D = checkDeviceResult.CheckI3D,
                    BundleI3D = checkDeviceResult.BundleI3D,
                    CheckOutput = CheckOverviewHelper.ConvertCheckOutputJsonToObject(checkDeviceResult.CheckOutput, checkWithResult.CheckType),
                    CheckInput = CheckOverviewHelper.ConvertCheckInputJsonToCheckInputObject(checks.Data.FirstOrDefault(x => x.I3D == checkDeviceResult.CheckI3D)?.CheckInput, checkWithResult.CheckType),
                    SelfHealingCheckOutput = CheckOverviewHelper.ConvertCheckSelfHealingOutputJsonToObject(checkDeviceResult.SelfHealingOutput, checkWithResult.CheckType),
                    SelfHealingCheckInput = CheckOverviewHelper.ConvertCheckSelfHealingInputJsonToObject(checks.Data.FirstOrDefault(x => x.I3D == checkDeviceResult.CheckI3D)?.SelfHealingInput, checkWithResult.CheckType),
                    CheckAfterSelfHealingOutput = CheckOverviewHelper.ConvertCheckSelfHealingOutputJsonToObject(checkDeviceResult.CheckAfterSelfHealingOutput, checkWithResult.CheckType),
                    CheckAfterSelfHealingResult = checkDeviceResult.CheckAfterSelfHealingResult,
                    CheckResult = checkDeviceResult.CheckResult,
                    Name = this.DeviceCheckResults.FirstOrDefault(x => x.CheckI3D == checkDeviceResult.CheckI3D)?.CheckName ?? LocalizedStrings.UnknownComputer,
                    DeviceI3D = checkDeviceResult.DeviceI3D,
                };
                // The trend collection is bound to the UI, so items are added through the
                // dispatcher; Invoke waits until each add has run.
                Application.Current.Dispatcher.Invoke(() => checkWithResult.CheckTrend.Add(deviceCheckTrendModel));
            }

            // Only these three check types get a diagram; other types show just the trend list.
            switch (checkWithResult.CheckType)
            {
                case MonCheckType.HardDisk:
                    this.GenerateGraphView<DeviceResultsDetailsWindow.Diagrams.Harddrive.HardriveTrendDiagramViewModel>(checkWithResult.CheckTrend);
                    break;
                case MonCheckType.Performance:
                    this.GenerateGraphView<DeviceResultsDetailsWindow.Diagrams.Performance.PerformanceTrendDiagramViewModel>(checkWithResult.CheckTrend);
                    break;
                case MonCheckType.FileSize:
                    this.GenerateGraphView<DeviceResultsDetailsWindow.Diagrams.FileSize.FileSizeTrendDiagramViewModel>(checkWithResult.CheckTrend);
                    break;
            }

            // Re-evaluated now that a trend has been filled, again only for the first entry.
            if (this.DeviceCheckResults.FirstOrDefault()?.CheckTrend?.FirstOrDefault()?.SelfHealingCheckOutput != null)
            {
                this.DeviceCheckResults.FirstOrDefault().HasSelfHealingOutput = true;
            }

            // Reached only on success; the two early returns reset the flag themselves.
            this.IsLoading = false;
        }

        /// <summary>
        /// Creates one diagram of type T per distinct check id in data, gives it that check's
        /// items, attaches it to the matching entry's Graph and records it for mail export. The
        /// matching entry must exist, because First throws otherwise.
        /// </summary>
        private void GenerateGraphView<T>(ObservableCollection<DeviceCheckTrendModel> data) where T : IBaseDiagram
        {
            var differentChecks = data.Select(x => x.CheckI3D).Distinct().ToList();

            foreach (var checkI3D in differentChecks)
            {
                var diagram = IoC.Get<T>();
                diagram.Initialize(data.Where(x => x.CheckI3D == checkI3D).ToList());
                // Set after Initialize, so any chart list Initialize may have filled is replaced
                // by an empty one.
                diagram.ChartControl = new List<DevExpress.Xpf.Charts.ChartControl>();
                this.DeviceCheckResults.First(x => x.CheckI3D == checkI3D).Graph = diagram;
                _diagramViewModel.Add(diagram);
            }
        }
    }
}
